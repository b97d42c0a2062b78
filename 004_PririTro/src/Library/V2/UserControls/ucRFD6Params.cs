/*
 * Lets the user pick an OILCOLLLAYOUT and an OILCOLLVRTCLNO value from two independent drop-down
 * lists, each bound to cached parameter details, and returns their Ids as strings. Load reads both
 * keys from userDefaultSelection, so ReadUserSelection or ReadUserSelectionFromBlockName must fill
 * them first. GetParams reads the two selections back and stores them through iniClass under
 * StoreKey.
 */
using Authen.RESTAPI;
using Authen.V2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace PririTro.Library.V2.UserControls
{
  public class ucRFD6Params : ucBase
  {
    private IContainer components;
    private ComboBox cbOILCOLLVRTCLNO;
    private Label label5;
    private ComboBox cbOILCOLLLAYOUT;
    private Label label3;

    public ucRFD6Params()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Each list is preselected only if some detail Id, compared as a string, equals the stored
    /// default. A value not in the list is skipped instead of being assigned.
    /// </summary>
    private void ucRFD6Params_Load(object sender, EventArgs e)
    {
      List<ParameterDetail> paramDetails1 = CacheManager.Instance.GetParamDetails("OILCOLLLAYOUT");
      this.cbOILCOLLLAYOUT.DataSource = paramDetails1;
      this.cbOILCOLLLAYOUT.ValueMember = "id";
      this.cbOILCOLLLAYOUT.DisplayMember = "Name";
      if (paramDetails1.Where<ParameterDetail>(dtl => dtl.Id.ToString().Equals(this.userDefaultSelection["OILCOLLLAYOUT"])).Count<ParameterDetail>() > 0)
        this.cbOILCOLLLAYOUT.SelectedValue = Convert.ToInt32(this.userDefaultSelection["OILCOLLLAYOUT"]);
      List<ParameterDetail> paramDetails2 = CacheManager.Instance.GetParamDetails("OILCOLLVRTCLNO");
      this.cbOILCOLLVRTCLNO.DataSource = paramDetails2;
      this.cbOILCOLLVRTCLNO.ValueMember = "id";
      this.cbOILCOLLVRTCLNO.DisplayMember = "Name";
      if (paramDetails2.Where<ParameterDetail>(dtl => dtl.Id.ToString().Equals(this.userDefaultSelection["OILCOLLVRTCLNO"])).Count<ParameterDetail>() > 0)
        this.cbOILCOLLVRTCLNO.SelectedValue = Convert.ToInt32(this.userDefaultSelection["OILCOLLVRTCLNO"]);
    }

    /// <summary>
    /// Returns the OILCOLLLAYOUT value first, then OILCOLLVRTCLNO, and writes the same values. Both
    /// lists need a selection, or the ToString calls throw.
    /// </summary>
    public override List<string> GetParams()
    {
      List<string> stringList = new List<string>();
      stringList.Add(this.cbOILCOLLLAYOUT.SelectedValue.ToString());
      stringList.Add(this.cbOILCOLLVRTCLNO.SelectedValue.ToString());
      this.iniClass.Write(this.StoreKey, "OILCOLLLAYOUT", this.cbOILCOLLLAYOUT.SelectedValue.ToString());
      this.iniClass.Write(this.StoreKey, "OILCOLLVRTCLNO", this.cbOILCOLLVRTCLNO.SelectedValue.ToString());
      return stringList;
    }

    /// <summary>
    /// Both defaults are detail Ids in string form, matched against Id in Load.
    /// </summary>
    public override void InitSystemSelection()
    {
      this.systemDefaultSelection.Add("OILCOLLLAYOUT", "62");
      this.systemDefaultSelection.Add("OILCOLLVRTCLNO", "64");
    }

    public override void ReadUserSelection()
    {
      this.userDefaultSelection.Add("OILCOLLLAYOUT", this.GetDefaultSelection("OILCOLLLAYOUT", this.iniClass.Read(this.StoreKey, "OILCOLLLAYOUT")));
      this.userDefaultSelection.Add("OILCOLLVRTCLNO", this.GetDefaultSelection("OILCOLLVRTCLNO", this.iniClass.Read(this.StoreKey, "OILCOLLVRTCLNO")));
    }

    /// <summary>
    /// For "A_B_X_Y", X is matched to a detail Code for OILCOLLLAYOUT and Y for OILCOLLVRTCLNO,
    /// ignoring case, and their Ids are stored. Fewer than four segments, or a Code with no match,
    /// throws.
    /// </summary>
    public override void ReadUserSelectionFromBlockName()
    {
      string[] separator = new string[1]{ "_" };
      string[] strArray = this.BlockName.Split(separator, System.StringSplitOptions.None);
      string OILCOLLLAYOUT = strArray[2];
      string OILCOLLVRTCLNO = strArray[3];
      int id1 = this.ParameterDetails.Where<ParameterDetail>(pd => pd.Code.ToUpper().Equals(OILCOLLLAYOUT.ToUpper())).First<ParameterDetail>().Id;
      int id2 = this.ParameterDetails.Where<ParameterDetail>(pd => pd.Code.ToUpper().Equals(OILCOLLVRTCLNO.ToUpper())).First<ParameterDetail>().Id;
      this.userDefaultSelection.Add("OILCOLLLAYOUT", id1.ToString());
      this.userDefaultSelection.Add("OILCOLLVRTCLNO", id2.ToString());
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Only Load is hooked, so neither list rebinds the other when its selection changes.
    /// </summary>
    private void InitializeComponent()
    {
      this.cbOILCOLLVRTCLNO = new ComboBox();
      this.label5 = new Label();
      this.cbOILCOLLLAYOUT = new ComboBox();
      this.label3 = new Label();
      this.SuspendLayout();
      this.cbOILCOLLVRTCLNO.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.cbOILCOLLVRTCLNO.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbOILCOLLVRTCLNO.FlatStyle = FlatStyle.System;
      this.cbOILCOLLVRTCLNO.FormattingEnabled = true;
      this.cbOILCOLLVRTCLNO.Location = new System.Drawing.Point(154, 35);
      this.cbOILCOLLVRTCLNO.Margin = new Padding(3, 4, 3, 4);
      this.cbOILCOLLVRTCLNO.Name = "cbOILCOLLVRTCLNO";
      this.cbOILCOLLVRTCLNO.Size = new System.Drawing.Size(124, 25);
      this.cbOILCOLLVRTCLNO.TabIndex = 57;
      this.label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.label5.AutoSize = true;
      this.label5.FlatStyle = FlatStyle.System;
      this.label5.Location = new System.Drawing.Point(15, 39);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(137, 17);
      this.label5.TabIndex = 56;
      this.label5.Text = "油网除尘器竖向数量 (&D)";
      this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.cbOILCOLLLAYOUT.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.cbOILCOLLLAYOUT.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbOILCOLLLAYOUT.FlatStyle = FlatStyle.System;
      this.cbOILCOLLLAYOUT.FormattingEnabled = true;
      this.cbOILCOLLLAYOUT.Location = new System.Drawing.Point(154, 4);
      this.cbOILCOLLLAYOUT.Margin = new Padding(3, 4, 3, 4);
      this.cbOILCOLLLAYOUT.Name = "cbOILCOLLLAYOUT";
      this.cbOILCOLLLAYOUT.Size = new System.Drawing.Size(124, 25);
      this.cbOILCOLLLAYOUT.TabIndex = 55;
      this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.label3.AutoSize = true;
      this.label3.FlatStyle = FlatStyle.System;
      this.label3.Location = new System.Drawing.Point(41, 8);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(110, 17);
      this.label3.TabIndex = 54;
      this.label3.Text = "油网除尘器布置 (&L)";
      this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.cbOILCOLLVRTCLNO);
      this.Controls.Add((Control) this.label5);
      this.Controls.Add((Control) this.cbOILCOLLLAYOUT);
      this.Controls.Add((Control) this.label3);
      this.Name = nameof (ucRFD6Params);
      this.Size = new System.Drawing.Size(296, 67);
      this.Load += new System.EventHandler(this.ucRFD6Params_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
