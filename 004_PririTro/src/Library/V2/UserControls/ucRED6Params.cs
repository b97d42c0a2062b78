/*
 * Lets the user pick a door standard, a door type and a layout from three chained drop-down lists,
 * and returns the choices as parameter strings. Load binds the standards from the cache. A change
 * of standard rebinds the door types for that standard, and a change of door type rebinds the
 * layouts from the fixed _mapping table. userDefaultSelection must already hold its three keys
 * before Load runs; ReadUserSelection or ReadUserSelectionFromBlockName fills them. GetParams
 * turns the chosen layout text into its cached Id and writes the three choices back through
 * iniClass.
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
  public class ucRED6Params : ucBase
  {
    /// <summary>
    /// Layout texts are shown as they stand. GetParams looks each one up by Name in
    /// _OILCOLLLAYOUTList, so each entry needs a matching cached Name.
    /// </summary>
    private string[] _OILCOLLLAYOUT_Array1 = new string[3]
    {
      "单列(1BX1)",
      "双列(1BX2)",
      "双列合并(2BX1)"
    };
    private string[] _OILCOLLLAYOUT_Array2 = new string[3]
    {
      "双列(1BX2)",
      "三列(1BX3)",
      "双列合并(2BX1)"
    };
    private string[] _OILCOLLLAYOUT_Array3 = new string[3]
    {
      "双列(1BX2)",
      "三列(1BX3)",
      "双列合并(2BX1)"
    };
    private string[] _OILCOLLLAYOUT_Array4 = new string[3]
    {
      "双列(1BX2)",
      "三列(1BX3)",
      "双列合并(2BX1)"
    };
    /// <summary>
    /// Keyed by door type Name, with eight keys sharing four arrays. Only BMH08000 and HK0600 get
    /// the list with "单列(1BX1)"; the other six get one with "三列(1BX3)" in its place.
    /// </summary>
    private Dictionary<string, string[]> _mapping = new Dictionary<string, string[]>();
    private List<ParameterDetail> _OILCOLLLAYOUTList;
    /// <summary>
    /// None of these names is a key in _mapping, so filtering them out in BindDoorType keeps them
    /// from reaching the lookup in BindOILCOLLLAYOUT.
    /// </summary>
    private List<string> _removeDoorType = new List<string>()
    {
      "BMH03600",
      "BMH05700",
      "HK0400",
      "HK0500"
    };
    private IContainer components;
    private ComboBox cbDoorType;
    private Label label5;
    private ComboBox cbOILCOLLLAYOUT;
    private Label label3;
    private ComboBox cbDoorStandard;
    private Label label4;

    public ucRED6Params()
    {
      this.InitializeComponent();
      this._mapping.Add("BMH08000", this._OILCOLLLAYOUT_Array1);
      this._mapping.Add("HK0600", this._OILCOLLLAYOUT_Array1);
      this._mapping.Add("BMH11000", this._OILCOLLLAYOUT_Array2);
      this._mapping.Add("HK0700", this._OILCOLLLAYOUT_Array2);
      this._mapping.Add("BMH14500", this._OILCOLLLAYOUT_Array3);
      this._mapping.Add("HK0800", this._OILCOLLLAYOUT_Array3);
      this._mapping.Add("BMH22000", this._OILCOLLLAYOUT_Array4);
      this._mapping.Add("HK1000", this._OILCOLLLAYOUT_Array4);
    }

    /// <summary>
    /// The stored standard is applied only if some Parameter Id equals it as a string, so an
    /// unknown value is skipped. Binding cbDoorStandard raises its SelectedIndexChanged, which
    /// chains into BindDoorType. _OILCOLLLAYOUTList is loaded last and stays null until Load runs.
    /// </summary>
    private void ucRED6Params_Load(object sender, EventArgs e)
    {
      List<Parameter> parameters = CacheManager.Instance.GetParameters("STANDARD");
      this.cbDoorStandard.DataSource = parameters;
      this.cbDoorStandard.ValueMember = "Id";
      this.cbDoorStandard.DisplayMember = "Name";
      if (parameters.Where<Parameter>(dtl => dtl.Id.ToString().Equals(this.userDefaultSelection["DoorStandard"])).Count<Parameter>() > 0)
        this.cbDoorStandard.SelectedValue = Convert.ToInt32(this.userDefaultSelection["DoorStandard"]);
      this._OILCOLLLAYOUTList = CacheManager.Instance.GetParamDetails("OILCOLLLAYOUT");
    }

    private void CbDoorType_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.BindOILCOLLLAYOUT();
    }

    private void cbDoorStandard_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.BindDoorType();
    }

    /// <summary>
    /// Uses the selected standard's Id to fetch HANGERTYPE details, minus the _removeDoorType
    /// names. The stored DoorType is reapplied only if it is among them. With no standard selected,
    /// the list is left as it was.
    /// </summary>
    private void BindDoorType()
    {
      string str = string.Empty;
      if (this.cbDoorStandard.SelectedItem != null)
        str = (this.cbDoorStandard.SelectedItem as Parameter).Id.ToString();
      if (string.IsNullOrEmpty(str))
        return;
      List<ParameterDetail> list = CacheManager.Instance.GetParamDetails("HANGERTYPE", str).Where<ParameterDetail>(dtl => !this._removeDoorType.Contains(dtl.Name)).ToList<ParameterDetail>();
      this.cbDoorType.DataSource = list;
      this.cbDoorType.ValueMember = "id";
      this.cbDoorType.DisplayMember = "Name";
      if (list.Where<ParameterDetail>(dtl => dtl.Id.ToString().Equals(this.userDefaultSelection["DoorType"])).Count<ParameterDetail>() <= 0)
        return;
      this.cbDoorType.SelectedValue = Convert.ToInt32(this.userDefaultSelection["DoorType"]);
    }

    private void BindOILCOLLLAYOUT()
    {
      // With no model selected nothing is bound. Throws if its Name has no layout list.
      if (this.cbDoorType.SelectedItem == null)
        return;
      string[] strArray = this._mapping[(this.cbDoorType.SelectedItem as ParameterDetail).Name];
      this.cbOILCOLLLAYOUT.DataSource = strArray;
      // The stored layout is text rather than an Id, so it is compared with the array entries
      // directly.
      if (string.IsNullOrEmpty(this.userDefaultSelection["OILCOLLLAYOUT"]) || !strArray.Contains<string>(this.userDefaultSelection["OILCOLLLAYOUT"]))
        return;
      this.cbOILCOLLLAYOUT.SelectedItem = this.userDefaultSelection["OILCOLLLAYOUT"];
    }

    /// <summary>
    /// The first string is the door type's SelectedValue, and the second is the Id of the cached
    /// detail whose Name equals the layout text. A missing standard or layout selection, or a
    /// layout text with no cached match, makes these calls throw.
    /// </summary>
    public override List<string> GetParams()
    {
      List<string> stringList = new List<string>();
      stringList.Add(Convert.ToString(this.cbDoorType.SelectedValue));
      stringList.Add(this._OILCOLLLAYOUTList.Where<ParameterDetail>(d => d.Name.Equals(this.cbOILCOLLLAYOUT.SelectedItem.ToString())).First<ParameterDetail>().Id.ToString());
      this.iniClass.Write(this.StoreKey, "DoorStandard", this.cbDoorStandard.SelectedValue.ToString());
      if (this.cbDoorType.SelectedValue != null)
        this.iniClass.Write(this.StoreKey, "DoorType", this.cbDoorType.SelectedValue.ToString());
      this.iniClass.Write(this.StoreKey, "OILCOLLLAYOUT", this.cbOILCOLLLAYOUT.SelectedItem.ToString());
      return stringList;
    }

    /// <summary>
    /// Standard and type are Ids in string form, while the layout is display text. That text
    /// appears in all four layout arrays.
    /// </summary>
    public override void InitSystemSelection()
    {
      this.systemDefaultSelection.Add("DoorStandard", "5");
      this.systemDefaultSelection.Add("DoorType", "33");
      this.systemDefaultSelection.Add("OILCOLLLAYOUT", "双列合并(2BX1)");
    }

    public override void ReadUserSelection()
    {
      this.userDefaultSelection.Add("DoorStandard", this.GetDefaultSelection("DoorStandard", this.iniClass.Read(this.StoreKey, "DoorStandard")));
      this.userDefaultSelection.Add("DoorType", this.GetDefaultSelection("DoorType", this.iniClass.Read(this.StoreKey, "DoorType")));
      this.userDefaultSelection.Add("OILCOLLLAYOUT", this.GetDefaultSelection("OILCOLLLAYOUT", this.iniClass.Read(this.StoreKey, "OILCOLLLAYOUT")));
    }

    /// <summary>
    /// Splits BlockName on underscores; for "A_B_X_Y", X is matched to a door type Code and Y to a
    /// layout Code, ignoring case. Fewer than four segments, or an unknown Code, throws. The
    /// standard comes from the door type's first Tag, and the layout is kept by Name for
    /// BindOILCOLLLAYOUT.
    /// </summary>
    public override void ReadUserSelectionFromBlockName()
    {
      string[] separator = new string[1]{ "_" };
      string[] strArray = this.BlockName.Split(separator, System.StringSplitOptions.None);
      string DoorType = strArray[2];
      string OILCOLLLAYOUT = strArray[3];
      ParameterDetail parameterDetail1 = this.ParameterDetails.Where<ParameterDetail>(pd => pd.Code.ToUpper().Equals(DoorType.ToUpper())).First<ParameterDetail>();
      ParameterDetail parameterDetail2 = this.ParameterDetails.Where<ParameterDetail>(pd => pd.Code.ToUpper().Equals(OILCOLLLAYOUT.ToUpper())).First<ParameterDetail>();
      this.userDefaultSelection.Add("DoorStandard", parameterDetail1.Tags[0].ToString());
      this.userDefaultSelection.Add("DoorType", parameterDetail1.Id.ToString());
      this.userDefaultSelection.Add("OILCOLLLAYOUT", parameterDetail2.Name);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Only the standard and door type lists get change handlers, which drive the chained
    /// rebinding.
    /// </summary>
    private void InitializeComponent()
    {
      this.cbDoorType = new ComboBox();
      this.label5 = new Label();
      this.cbOILCOLLLAYOUT = new ComboBox();
      this.label3 = new Label();
      this.cbDoorStandard = new ComboBox();
      this.label4 = new Label();
      this.SuspendLayout();
      this.cbDoorType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.cbDoorType.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbDoorType.FlatStyle = FlatStyle.System;
      this.cbDoorType.FormattingEnabled = true;
      this.cbDoorType.Location = new System.Drawing.Point(124, 40);
      this.cbDoorType.Margin = new Padding(3, 4, 3, 4);
      this.cbDoorType.Name = "cbDoorType";
      this.cbDoorType.Size = new System.Drawing.Size(152, 25);
      this.cbDoorType.TabIndex = 51;
      this.cbDoorType.SelectedIndexChanged += new System.EventHandler(this.CbDoorType_SelectedIndexChanged);
      this.label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.label5.AutoSize = true;
      this.label5.FlatStyle = FlatStyle.System;
      this.label5.Location = new System.Drawing.Point(24, 44);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(101, 17);
      this.label5.TabIndex = 50;
      this.label5.Text = "悬板活门型号 (&D)";
      this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.cbOILCOLLLAYOUT.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.cbOILCOLLLAYOUT.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbOILCOLLLAYOUT.FlatStyle = FlatStyle.System;
      this.cbOILCOLLLAYOUT.FormattingEnabled = true;
      this.cbOILCOLLLAYOUT.Location = new System.Drawing.Point(124, 73);
      this.cbOILCOLLLAYOUT.Margin = new Padding(3, 4, 3, 4);
      this.cbOILCOLLLAYOUT.Name = "cbOILCOLLLAYOUT";
      this.cbOILCOLLLAYOUT.Size = new System.Drawing.Size(152, 25);
      this.cbOILCOLLLAYOUT.TabIndex = 49;
      this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.label3.AutoSize = true;
      this.label3.FlatStyle = FlatStyle.System;
      this.label3.Location = new System.Drawing.Point(15, 77);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(110, 17);
      this.label3.TabIndex = 48;
      this.label3.Text = "油网除尘器布置 (&L)";
      this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.cbDoorStandard.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.cbDoorStandard.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbDoorStandard.FlatStyle = FlatStyle.System;
      this.cbDoorStandard.FormattingEnabled = true;
      this.cbDoorStandard.Location = new System.Drawing.Point(124, 7);
      this.cbDoorStandard.Margin = new Padding(3, 4, 3, 4);
      this.cbDoorStandard.Name = "cbDoorStandard";
      this.cbDoorStandard.Size = new System.Drawing.Size(152, 25);
      this.cbDoorStandard.TabIndex = 47;
      this.cbDoorStandard.SelectedIndexChanged += new System.EventHandler(this.cbDoorStandard_SelectedIndexChanged);
      this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.label4.AutoSize = true;
      this.label4.FlatStyle = FlatStyle.System;
      this.label4.Location = new System.Drawing.Point(62, 11);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(63, 17);
      this.label4.TabIndex = 46;
      this.label4.Text = "门标准 (&S)";
      this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.cbDoorType);
      this.Controls.Add((Control) this.label5);
      this.Controls.Add((Control) this.cbOILCOLLLAYOUT);
      this.Controls.Add((Control) this.label3);
      this.Controls.Add((Control) this.cbDoorStandard);
      this.Controls.Add((Control) this.label4);
      this.Name = nameof (ucRED6Params);
      this.Size = new System.Drawing.Size(296, 103);
      this.Load += new System.EventHandler(this.ucRED6Params_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
