/*
 * Two WinForms parameter panels let a user pick catalogue entries and return their Ids: one panel
 * picks a cable well size, the other a depth, a pump operating mode and a pump power. Defaults
 * come from one of two places: ReadUserSelection passes a stored ini value through
 * GetDefaultSelection, and ReadUserSelectionFromBlockName parses the block name, while
 * InitSystemSelection registers fallback Ids. One of the two read methods must fill
 * userDefaultSelection before the Load handler runs, because Load reads those keys to preselect
 * items. GetParams returns the chosen Ids and writes them back under StoreKey, so the next
 * ReadUserSelection starts from the last choice.
 */
using Authen.RESTAPI;
using Authen.V2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PririTro.Library.V2.UserControls
{
    /// <summary>
    /// RND6 params
    /// </summary>
    public class ucRND6Params : ucBase
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private IContainer components;
        private ComboBox cbCABLEWELLSIZE;
        private Label label1;

        /// <summary>
        /// constructor
        /// </summary>
        public ucRND6Params()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the size list from the cache, showing each item's Code and keeping its Id as the
        /// value, then preselects the stored choice.
        /// </summary>
        private void ucRND6Params_Load(object sender, EventArgs e)
        {
            // In the designer this step is skipped, so the designer never calls CacheManager or
            // reads userDefaultSelection.
            if (!this.DesignMode)
            {
                List<ParameterDetail> header = CacheManager.Instance.GetParamDetails("CABLEWELLSIZE");
                cbCABLEWELLSIZE.DataSource = header;
                cbCABLEWELLSIZE.ValueMember = "Id";
                cbCABLEWELLSIZE.DisplayMember = "Code";
                // An item is preselected only when the stored Id string equals an item's Id. A
                // stored "128" selects the item with Id 128, while a value missing from the list
                // leaves the first bound item selected.
                if (header.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["CABLEWELLSIZE"])).Count() > 0)
                {
                    cbCABLEWELLSIZE.SelectedValue = Convert.ToInt32(userDefaultSelection["CABLEWELLSIZE"]);
                }
            }
        }

        /// <summary>
        /// Get parameters, if has duplicated parameter, return all
        /// </summary>
        /// <returns></returns>
        public override List<string> GetParams()
        {
            List<string> result = new List<string>();
            // The result holds the selected Id as text, and the same text is saved under StoreKey,
            // which is the key ReadUserSelection reads back.
            result.Add(cbCABLEWELLSIZE.SelectedValue.ToString());
            iniClass.Write(StoreKey, "CABLEWELLSIZE", cbCABLEWELLSIZE.SelectedValue.ToString());
            return result;
        }

        /// <summary>
        /// init
        /// </summary>
        public override void InitSystemSelection()
        {
            // This fallback Id is registered under the same key name that ReadUserSelection and
            // Load use.
            systemDefaultSelection.Add("CABLEWELLSIZE", "128");
        }

        /// <summary>
        /// read parameters
        /// </summary>
        public override void ReadUserSelection()
        {
            // The key is added, so calling both this method and ReadUserSelectionFromBlockName on
            // one instance would add "CABLEWELLSIZE" twice.
            userDefaultSelection.Add("CABLEWELLSIZE", GetDefaultSelection("CABLEWELLSIZE", iniClass.Read(StoreKey, "CABLEWELLSIZE")));
        }

        /// <summary>
        /// read user selection from blockname
        /// </summary>
        public override void ReadUserSelectionFromBlockName()
        {
            // Part 2 of the split name is the size code, for example "X" in "DWJ_GEN_X". It is
            // matched like the RSD6 parts: both sides are upper-cased and it must match some code.
            var blockNameList = BlockName.Split("_".ToCharArray());
            //DWJ_GEN_CABLEWELLSIZE
            var blockNameCable = blockNameList[2];
            var CABLEWELLSIZE = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(blockNameCable.ToUpper())).First();
            // The Id is stored, not the code, because Load matches items by Id.
            userDefaultSelection.Add("CABLEWELLSIZE", CABLEWELLSIZE.Id.ToString());
        }

        /// <summary>
        /// dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controls are built between SuspendLayout and ResumeLayout so layout runs once. The
        /// DropDownList style limits the user to bound items, and the Load handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            cbCABLEWELLSIZE = new ComboBox();
            label1 = new Label();
            this.SuspendLayout();
            cbCABLEWELLSIZE.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbCABLEWELLSIZE.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCABLEWELLSIZE.FlatStyle = FlatStyle.System;
            cbCABLEWELLSIZE.FormattingEnabled = true;
            cbCABLEWELLSIZE.Location = new Point(117, 4);
            cbCABLEWELLSIZE.Margin = new Padding(3, 4, 3, 4);
            cbCABLEWELLSIZE.Name = "cbCABLEWELLSIZE";
            cbCABLEWELLSIZE.Size = new Size(152, 25);
            cbCABLEWELLSIZE.TabIndex = 35;
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.FlatStyle = FlatStyle.System;
            label1.Location = new Point(20, 8);
            label1.Name = "label1";
            label1.RightToLeft = RightToLeft.No;
            label1.Size = new Size(83, 17);
            label1.TabIndex = 34;
            label1.Text = "电缆井尺寸(&S)";
            label1.TextAlign = ContentAlignment.TopCenter;
            this.AutoScaleDimensions = new SizeF(7f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(cbCABLEWELLSIZE);
            this.Controls.Add(label1);
            this.Name = "ucRND6Params";
            this.Size = new Size(296, 33);
            this.Load += new EventHandler(ucRND6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// RSD6 params
    /// </summary>
    public class ucRSD6Params : ucBase
    {
        private IContainer components;
        private ComboBox cbPUMPPOWER;
        private Label label2;
        private ComboBox cbPUMPOPMODE;
        private Label label1;
        private ComboBox cbDeep;
        private Label label3;

        /// <summary>
        /// These are the allowed PUMPPOWER codes for each room style. Only style A1 includes "0W";
        /// A2 and A3 share the same four codes.
        /// </summary>
        string[] _PUMPPOWER_Array1 = new string[] { "0W", "1100W", "1500W", "2200W", "3000W" };
        string[] _PUMPPOWER_Array2 = new string[] { "1100W", "1500W", "2200W", "3000W" };
        string[] _PUMPPOWER_Array3 = new string[] { "1100W", "1500W", "2200W", "3000W" };

        /// <summary>
        /// These are the allowed PUMPOPMODE codes for each style. A1 offers only "1USE1", while A2
        /// and A3 offer "2USE1" and "2USE2".
        /// </summary>
        string[] _PUMPOPMODE_Array1 = new string[] { "1USE1" };
        string[] _PUMPOPMODE_Array2 = new string[] { "2USE1", "2USE2" };
        string[] _PUMPOPMODE_Array3 = new string[] { "2USE1", "2USE2" };
        /// <summary>
        /// Both maps are keyed by RoomStyle.Code and hold only A1, A2 and A3, so Load's lookup
        /// needs the room style to be one of these.
        /// </summary>
        Dictionary<string, string[]> _mapping = new Dictionary<string, string[]>();
        Dictionary<string, string[]> _mappingPUMPOPMODE = new Dictionary<string, string[]>();
        /// <summary>
        /// constructor
        /// </summary>
        public ucRSD6Params()
        {
            // The maps are filled here, before the Load event that reads them can fire.
            InitializeComponent();
            _mapping.Add("A1", _PUMPPOWER_Array1);
            _mapping.Add("A2", _PUMPPOWER_Array2);
            _mapping.Add("A3", _PUMPPOWER_Array3);

            _mappingPUMPOPMODE.Add("A1", _PUMPOPMODE_Array1);
            _mappingPUMPOPMODE.Add("A2", _PUMPOPMODE_Array2);
            _mappingPUMPOPMODE.Add("A3", _PUMPOPMODE_Array3);
        }

        /// <summary>
        /// Binds depth first, then the mode and power lists filtered by RoomStyle.Code, each
        /// followed by its own preselect step.
        /// </summary>
        private void ucRSD6Params_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                //深度
                List<ParameterDetail> header = CacheManager.Instance.GetParamDetails("DEPTH");
                cbDeep.DataSource = header;
                cbDeep.ValueMember = "Id";
                cbDeep.DisplayMember = "Code";
                // The same preselect rule as the cable well panel applies: the stored Id must
                // appear among the bound items.
                if (header.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["Depth"])).Count() > 0)
                {
                    cbDeep.SelectedValue = Convert.ToInt32(userDefaultSelection["Depth"]);
                }
                List<ParameterDetail> pm = CacheManager.Instance.GetParamDetails("PUMPOPMODE");
                // This variable first holds the mode codes and is later reused for the power
                // codes.
                string[] validPowerList = _mappingPUMPOPMODE[this.RoomStyle.Code];
                // ToList runs the filter now. The lambda captures validPowerList, so a deferred
                // query would see the power codes assigned below and filter the modes by them. For
                // example, style A2 keeps only 2USE1 and 2USE2.
                pm = pm.Where(p => validPowerList.Contains(p.Code)).ToList();
                cbPUMPOPMODE.DataSource = pm;
                cbPUMPOPMODE.ValueMember = "Id";
                cbPUMPOPMODE.DisplayMember = "Code";
                if (pm.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["PUMPOPMODE"])).Count() > 0)
                {
                    cbPUMPOPMODE.SelectedValue = Convert.ToInt32(userDefaultSelection["PUMPOPMODE"]);
                }
                List<ParameterDetail> pp = CacheManager.Instance.GetParamDetails("PUMPPOWER");
                validPowerList = _mapping[this.RoomStyle.Code];
                pp = pp.Where(p => validPowerList.Contains(p.Code)).ToList();
                cbPUMPPOWER.DataSource = pp;
                cbPUMPPOWER.ValueMember = "Id";
                // Power items display Name, unlike the other lists, which display Code.
                cbPUMPPOWER.DisplayMember = "Name";
                if (pp.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["PUMPPOWER"])).Count() > 0)
                {
                    cbPUMPPOWER.SelectedValue = Convert.ToInt32(userDefaultSelection["PUMPPOWER"]);
                }
            }
        }

        /// <summary>
        /// Get parameters, if has duplicated parameter, return all
        /// </summary>
        /// <returns></returns>
        public override List<string> GetParams()
        {
            List<string> result = new List<string>();
            // The result order is depth, mode, power, which matches block name parts 2, 3 and 4 in
            // ReadUserSelectionFromBlockName.
            result.Add(cbDeep.SelectedValue.ToString());
            result.Add(cbPUMPOPMODE.SelectedValue.ToString());
            result.Add(cbPUMPPOWER.SelectedValue.ToString());
            iniClass.Write(StoreKey, "Depth", cbDeep.SelectedValue.ToString());
            iniClass.Write(StoreKey, "PUMPOPMODE", cbPUMPOPMODE.SelectedValue.ToString());
            iniClass.Write(StoreKey, "PUMPPOWER", cbPUMPPOWER.SelectedValue.ToString());
            return result;
        }

        /// <summary>
        /// init
        /// </summary>
        public override void InitSystemSelection()
        {
            // The selection key is "Depth", while Load fetches the cache category "DEPTH"; the two
            // names are separate.
            systemDefaultSelection.Add("Depth", "169");
            systemDefaultSelection.Add("PUMPOPMODE", "133");
            systemDefaultSelection.Add("PUMPPOWER", "136");
        }

        /// <summary>
        /// read parameters
        /// </summary>
        public override void ReadUserSelection()
        {
            userDefaultSelection.Add("Depth", GetDefaultSelection("Depth", iniClass.Read(StoreKey, "Depth")));
            userDefaultSelection.Add("PUMPOPMODE", GetDefaultSelection("PUMPOPMODE", iniClass.Read(StoreKey, "PUMPOPMODE")));
            userDefaultSelection.Add("PUMPPOWER", GetDefaultSelection("PUMPPOWER", iniClass.Read(StoreKey, "PUMPPOWER")));
        }

        /// <summary>
        /// read user selection from blockname
        /// </summary>
        public override void ReadUserSelectionFromBlockName()
        {
            // For a name "A_B_X_Y_Z", X is the depth code, Y the mode code and Z the power code.
            // All three are looked up in the same ParameterDetails list.
            var blockNameList = BlockName.Split("_".ToCharArray());
            var Depth = blockNameList[2];
            var PUMPOPMODE = blockNameList[3];
            var PUMPPOWER = blockNameList[4];
            // The Code and the part are both upper-cased before comparing, so the match ignores
            // case. First() throws if no code matches.
            var deep = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Depth.ToUpper())).First();
            var pumpopmode = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(PUMPOPMODE.ToUpper())).First();
            var pumppower = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(PUMPPOWER.ToUpper())).First();
            // Ids are stored rather than codes, because Load matches items by Id.
            userDefaultSelection.Add("Depth", deep.Id.ToString());
            userDefaultSelection.Add("PUMPOPMODE", pumpopmode.Id.ToString());
            userDefaultSelection.Add("PUMPPOWER", pumppower.Id.ToString());
        }

        /// <summary>
        /// dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is released before the base class disposes the control
            // itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The depth, mode and power combos are stacked at y 4, 36 and 68. Hooking Load here is
        /// what runs ucRSD6Params_Load when the control is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            cbPUMPPOWER = new ComboBox();
            label2 = new Label();
            cbPUMPOPMODE = new ComboBox();
            label1 = new Label();
            cbDeep = new ComboBox();
            label3 = new Label();
            this.SuspendLayout();
            cbPUMPPOWER.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbPUMPPOWER.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPUMPPOWER.FlatStyle = FlatStyle.System;
            cbPUMPPOWER.FormattingEnabled = true;
            cbPUMPPOWER.Location = new Point(128, 68);
            cbPUMPPOWER.Margin = new Padding(3, 4, 3, 4);
            cbPUMPPOWER.Name = "cbPUMPPOWER";
            cbPUMPPOWER.Size = new Size(145, 25);
            cbPUMPPOWER.TabIndex = 39;
            label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label2.AutoSize = true;
            label2.FlatStyle = FlatStyle.System;
            label2.Location = new Point(52, 72);
            label2.Name = "label2";
            label2.Size = new Size(71, 17);
            label2.TabIndex = 38;
            label2.Text = "水泵功率(P)";
            label2.TextAlign = ContentAlignment.TopCenter;
            cbPUMPOPMODE.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbPUMPOPMODE.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPUMPOPMODE.FlatStyle = FlatStyle.System;
            cbPUMPOPMODE.FormattingEnabled = true;
            cbPUMPOPMODE.Location = new Point(128, 36);
            cbPUMPOPMODE.Margin = new Padding(3, 4, 3, 4);
            cbPUMPOPMODE.Name = "cbPUMPOPMODE";
            cbPUMPOPMODE.Size = new Size(145, 25);
            cbPUMPOPMODE.TabIndex = 37;
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.FlatStyle = FlatStyle.System;
            label1.Location = new Point(22, 41);
            label1.Name = "label1";
            label1.Size = new Size(102, 17);
            label1.TabIndex = 36;
            label1.Text = "水泵运行方式 (&N)";
            label1.TextAlign = ContentAlignment.TopCenter;
            cbDeep.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbDeep.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDeep.FlatStyle = FlatStyle.System;
            cbDeep.FormattingEnabled = true;
            cbDeep.Location = new Point(128, 4);
            cbDeep.Margin = new Padding(3, 4, 3, 4);
            cbDeep.Name = "cbDeep";
            cbDeep.Size = new Size(145, 25);
            cbDeep.TabIndex = 41;
            label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label3.AutoSize = true;
            label3.FlatStyle = FlatStyle.System;
            label3.Location = new Point(72, 9);
            label3.Name = "label3";
            label3.Size = new Size(47, 17);
            label3.TabIndex = 40;
            label3.Text = "深度(P)";
            label3.TextAlign = ContentAlignment.TopCenter;
            this.AutoScaleDimensions = new SizeF(7f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(cbDeep);
            this.Controls.Add(label3);
            this.Controls.Add(cbPUMPPOWER);
            this.Controls.Add(label2);
            this.Controls.Add(cbPUMPOPMODE);
            this.Controls.Add(label1);
            this.Name = "ucRSD6Params";
            this.Size = new Size(296, 97);
            this.Load += new EventHandler(ucRSD6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
