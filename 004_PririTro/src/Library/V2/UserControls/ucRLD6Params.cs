/*
 * Shows four drop-down lists of stair parameters, each filled from the parameter cache by group
 * key, and hands the chosen Ids back as strings. The starting selection comes from
 * userDefaultSelection. Either ReadUserSelection fills it from the settings store, or
 * ReadUserSelectionFromBlockName fills it by parsing a block name. One of them has to run before
 * the control loads, since Load reads every key. GetParams returns the four Ids in a fixed order
 * and saves them under the keys ReadUserSelection reads, so the next session starts from them.
 */
using Authen.RESTAPI;
using Authen.V2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace PririTro.Library.V2.UserControls
{
    public class ucRLD6Params : ucBase
    {
        private IContainer components;
        private ComboBox cbTREADWIDTH;
        private Label label5;
        private ComboBox cbRUNNINGNUMBER;
        private Label label3;
        private ComboBox cbEVACUATIONWIDTH;
        private Label label4;
        private ComboBox cbSTAIRHEIGHT;
        private Label label2;

        public ucRLD6Params()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Binds each list to its cache group with Id as the value member; stair height displays
        /// the Code, while the other three display the Name.
        /// </summary>
        private void ucRLD6Params_Load(object sender, EventArgs e)
        {
            // Binding runs only outside design mode, so the designer view never calls the cache or
            // reads userDefaultSelection.
            if (!this.DesignMode)
            {
                var stairheightParams = CacheManager.Instance.GetParamDetails("STAIRHEIGHT");
                cbSTAIRHEIGHT.DataSource = stairheightParams;
                cbSTAIRHEIGHT.ValueMember = "Id";
                cbSTAIRHEIGHT.DisplayMember = "Code";
                // A saved value the list does not hold leaves the item the binding chose. A saved
                // value is converted to int so it matches the bound Ids.
                if (stairheightParams.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["STAIRHEIGHT"])).Count() > 0)
                {
                    cbSTAIRHEIGHT.SelectedValue = Convert.ToInt32(userDefaultSelection["STAIRHEIGHT"]);
                }

                var evacuationWidthParams = CacheManager.Instance.GetParamDetails("EVACUATIONWIDTH");
                cbEVACUATIONWIDTH.DataSource = evacuationWidthParams;
                cbEVACUATIONWIDTH.ValueMember = "Id";
                cbEVACUATIONWIDTH.DisplayMember = "Name";
                if (evacuationWidthParams.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["EVACUATIONWIDTH"])).Count() > 0)
                {
                    cbEVACUATIONWIDTH.SelectedValue = Convert.ToInt32(userDefaultSelection["EVACUATIONWIDTH"]);
                }

                var runningNumberParams = CacheManager.Instance.GetParamDetails("RUNNINGNUMBER");
                cbRUNNINGNUMBER.DataSource = runningNumberParams;
                cbRUNNINGNUMBER.ValueMember = "Id";
                cbRUNNINGNUMBER.DisplayMember = "Name";
                if (runningNumberParams.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["RUNNINGNUMBER"])).Count() > 0)
                {
                    cbRUNNINGNUMBER.SelectedValue = Convert.ToInt32(userDefaultSelection["RUNNINGNUMBER"]);
                }

                var treadWidthParams = CacheManager.Instance.GetParamDetails("TREADWIDTH");
                cbTREADWIDTH.DataSource = treadWidthParams;
                cbTREADWIDTH.ValueMember = "Id";
                cbTREADWIDTH.DisplayMember = "Name";
                if (treadWidthParams.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["TREADWIDTH"])).Count() > 0)
                {
                    cbTREADWIDTH.SelectedValue = Convert.ToInt32(userDefaultSelection["TREADWIDTH"]);
                }
            }
        }

        /// <summary>
        /// 获取选择后的参数列表
        /// </summary>
        /// <returns></returns>
        public override List<string> GetParams()
        {
            // Order is positional: stair height, evacuation width, running number, tread width, so
            // callers read the list by index. Every box needs a selection, since a null
            // SelectedValue makes ToString throw.
            List<string> list = new List<string>();
            list.Add(cbSTAIRHEIGHT.SelectedValue.ToString());
            list.Add(cbEVACUATIONWIDTH.SelectedValue.ToString());
            list.Add(cbRUNNINGNUMBER.SelectedValue.ToString());
            list.Add(cbTREADWIDTH.SelectedValue.ToString());

            // Each Id is also written under StoreKey with the key that ReadUserSelection reads
            // back, so calling GetParams both returns and persists the choice.
            iniClass.Write(StoreKey, "STAIRHEIGHT", cbSTAIRHEIGHT.SelectedValue.ToString());
            iniClass.Write(StoreKey, "EVACUATIONWIDTH", cbEVACUATIONWIDTH.SelectedValue.ToString());
            iniClass.Write(StoreKey, "RUNNINGNUMBER", cbRUNNINGNUMBER.SelectedValue.ToString());
            iniClass.Write(StoreKey, "TREADWIDTH", cbTREADWIDTH.SelectedValue.ToString());
            return list;
        }

        // 初始化系统级默认选项(系统规范要求的默认选择项)
        public override void InitSystemSelection()
        {
            // Same four keys as the other selection methods; values are parameter Ids held as
            // strings, the form that Load compares against.
            systemDefaultSelection.Add("STAIRHEIGHT", "92");
            systemDefaultSelection.Add("EVACUATIONWIDTH", "122");
            systemDefaultSelection.Add("RUNNINGNUMBER", "125");
            systemDefaultSelection.Add("TREADWIDTH", "127");
        }

        /// <summary>
        /// 获取用户选项配置
        /// </summary>
        public override void ReadUserSelection()
        {
            // Each saved value is passed with its key through GetDefaultSelection before it
            // becomes the starting selection.
            userDefaultSelection.Add("STAIRHEIGHT", GetDefaultSelection("STAIRHEIGHT", iniClass.Read(StoreKey, "STAIRHEIGHT")));
            userDefaultSelection.Add("EVACUATIONWIDTH", GetDefaultSelection("EVACUATIONWIDTH", iniClass.Read(StoreKey, "EVACUATIONWIDTH")));
            userDefaultSelection.Add("RUNNINGNUMBER", GetDefaultSelection("RUNNINGNUMBER", iniClass.Read(StoreKey, "RUNNINGNUMBER")));
            userDefaultSelection.Add("TREADWIDTH", GetDefaultSelection("TREADWIDTH", iniClass.Read(StoreKey, "TREADWIDTH")));
        }

        /// <summary>
        /// 从块名获取对应的选择项
        /// </summary>
        public override void ReadUserSelectionFromBlockName()
        {
            // The name is split on underscores and the third to sixth parts are taken as parameter
            // codes, e.g. "P_Q_h1_e2_r3_t4" gives h1, e2, r3 and t4. The first two parts are
            // ignored, and a name with fewer than six parts throws IndexOutOfRangeException.
            string[] items = BlockName.Split("_".ToCharArray());
            string STAIRHEIGHT = items[2];
            string EVACUATIONWIDTH = items[3];
            string RUNNINGNUMBER = items[4];
            string TREADWIDTH = items[5];
            // Codes and fields are both upper-cased before comparing. First
            // throws when no code matches.
            ParameterDetail stairHeightPd = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(STAIRHEIGHT.ToUpper())).First();
            ParameterDetail evacuationWidthPd = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(EVACUATIONWIDTH.ToUpper())).First();
            ParameterDetail runningNumberPd = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(RUNNINGNUMBER.ToUpper())).First();
            ParameterDetail treadWidthPd = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(TREADWIDTH.ToUpper())).First();
            // The matching Ids, not the codes, are stored, because Load compares saved values with
            // each item's Id.
            userDefaultSelection.Add("STAIRHEIGHT", stairHeightPd.Id.ToString());
            userDefaultSelection.Add("EVACUATIONWIDTH", evacuationWidthPd.Id.ToString());
            userDefaultSelection.Add("RUNNINGNUMBER", runningNumberPd.Id.ToString());
            userDefaultSelection.Add("TREADWIDTH", treadWidthPd.Id.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the four label and list pairs and hooks Load, where the data binding happens.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbTREADWIDTH = new ComboBox();
            this.label5 = new Label();
            this.cbRUNNINGNUMBER = new ComboBox();
            this.label3 = new Label();
            this.cbEVACUATIONWIDTH = new ComboBox();
            this.label4 = new Label();
            this.cbSTAIRHEIGHT = new ComboBox();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // cbTREADWIDTH
            // 
            this.cbTREADWIDTH.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbTREADWIDTH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTREADWIDTH.FlatStyle = FlatStyle.System;
            this.cbTREADWIDTH.FormattingEnabled = true;
            this.cbTREADWIDTH.Location = new Point(119, 108);
            this.cbTREADWIDTH.Margin = new Padding(3, 4, 3, 4);
            this.cbTREADWIDTH.Name = "cbTREADWIDTH";
            this.cbTREADWIDTH.Size = new Size(152, 25);
            this.cbTREADWIDTH.TabIndex = 43;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.FlatStyle = FlatStyle.System;
            this.label5.Location = new Point(22, 112);
            this.label5.Name = "label5";
            this.label5.Size = new Size(77, 17);
            this.label5.TabIndex = 42;
            this.label5.Text = "踏步宽度 (&D)";
            this.label5.TextAlign = ContentAlignment.TopCenter;
            // 
            // cbRUNNINGNUMBER
            // 
            this.cbRUNNINGNUMBER.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbRUNNINGNUMBER.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRUNNINGNUMBER.FlatStyle = FlatStyle.System;
            this.cbRUNNINGNUMBER.FormattingEnabled = true;
            this.cbRUNNINGNUMBER.Location = new Point(119, 75);
            this.cbRUNNINGNUMBER.Margin = new Padding(3, 4, 3, 4);
            this.cbRUNNINGNUMBER.Name = "cbRUNNINGNUMBER";
            this.cbRUNNINGNUMBER.Size = new Size(152, 25);
            this.cbRUNNINGNUMBER.TabIndex = 41;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.FlatStyle = FlatStyle.System;
            this.label3.Location = new Point(52, 79);
            this.label3.Name = "label3";
            this.label3.Size = new Size(47, 17);
            this.label3.TabIndex = 40;
            this.label3.Text = "跑数(&T)";
            this.label3.TextAlign = ContentAlignment.TopCenter;
            // 
            // cbEVACUATIONWIDTH
            // 
            this.cbEVACUATIONWIDTH.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbEVACUATIONWIDTH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEVACUATIONWIDTH.FlatStyle = FlatStyle.System;
            this.cbEVACUATIONWIDTH.FormattingEnabled = true;
            this.cbEVACUATIONWIDTH.Location = new Point(119, 42);
            this.cbEVACUATIONWIDTH.Margin = new Padding(3, 4, 3, 4);
            this.cbEVACUATIONWIDTH.Name = "cbEVACUATIONWIDTH";
            this.cbEVACUATIONWIDTH.Size = new Size(152, 25);
            this.cbEVACUATIONWIDTH.TabIndex = 39;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.FlatStyle = FlatStyle.System;
            this.label4.Location = new Point(24, 45);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 17);
            this.label4.TabIndex = 38;
            this.label4.Text = "疏散宽度 (&S)";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            // 
            // cbSTAIRHEIGHT
            // 
            this.cbSTAIRHEIGHT.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbSTAIRHEIGHT.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSTAIRHEIGHT.FlatStyle = FlatStyle.System;
            this.cbSTAIRHEIGHT.FormattingEnabled = true;
            this.cbSTAIRHEIGHT.Location = new Point(119, 9);
            this.cbSTAIRHEIGHT.Margin = new Padding(3, 4, 3, 4);
            this.cbSTAIRHEIGHT.Name = "cbSTAIRHEIGHT";
            this.cbSTAIRHEIGHT.Size = new Size(152, 25);
            this.cbSTAIRHEIGHT.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.FlatStyle = FlatStyle.System;
            this.label2.Location = new Point(23, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 17);
            this.label2.TabIndex = 36;
            this.label2.Text = "楼梯高度 (&V)";
            this.label2.TextAlign = ContentAlignment.TopCenter;
            // 
            // ucRLD6Params
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cbTREADWIDTH);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbRUNNINGNUMBER);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbEVACUATIONWIDTH);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbSTAIRHEIGHT);
            this.Controls.Add(this.label2);
            this.Name = "ucRLD6Params";
            this.Size = new Size(296, 141);
            this.Load += new EventHandler(this.ucRLD6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
