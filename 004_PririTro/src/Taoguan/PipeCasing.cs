/*
 * Places water-supply and drainage casing blocks from a small dialog. Loading checks the login and
 * the casing catalogue, then fills the casing and wall-thickness lists. OK derives one X scale
 * from the chosen block and thickness, hides the dialog, and inserts one block for each position
 * and pipe direction the user picks, all in one transaction.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DotNetARX;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using CAD = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Taoguan
{
    /// <summary>
    /// 生成套管：选给排水套管块与墙厚，逐个指定位置和管线方向，把套管块插入给排水套管图层；
    /// 墙套管的 X 比例即墙厚（块长 150 或 100），顶板套管不缩放。
    /// </summary>
    public class PipeCasing : Form
    {
        public PipeCasing()
        {
            InitializeComponent();
        }

        private void PipeCasing_Load(object sender, EventArgs e)
        {
            // A failed login disposes the form before any catalogue data is read.
            if (!Commands.LogIn(true, false))
            {
                Dispose();
                return;
            }
            TaoguanTools.GetXRoot();
            // Without a catalogue the dialog stays open but OK is disabled, so ButtonOK_Click
            // never runs without block data.
            if (TaoguanArgs.xRoot == null)
            {
                MessageBox.Show("套管配置不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                buttonOK.Enabled = false;
                return;
            }
            TaoguanTools.GetRCBlockNameData("给排水");
            cbType.DisplayMember = "Type";
            cbType.DataSource = TaoguanArgs.listBlockNameData.ToList();
            // Both thickness tables come from the same list of thicknesses, so the values of the
            // 150 table also match the 100 table used in ButtonOK_Click.
            cbThickness.DataSource = TaoguanArgs.dicScaleToLength150.Values.ToList();
        }

        private void CbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the enabled state depends on "db"; the scale itself is chosen in ButtonOK_Click
            // by whether the name contains 150 or 100.
            cbThickness.Enabled = !(cbType.SelectedItem as TaoguanArgs.rcBlockNameData).BlockName.Contains("db");
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            string blockName = (cbType.SelectedItem as TaoguanArgs.rcBlockNameData).BlockName;
            var dicScale = blockName.Contains("150") ? TaoguanArgs.dicScaleToLength150 : blockName.Contains("100") ? TaoguanArgs.dicScaleToLength100 : null;
            // Example: a name containing 150 with thickness 250 looks up key 1.7 (250/150
            // rounded), one containing 100 gives 2.5, and a name with neither keeps scale 1.
            double scaleX = dicScale == null ? 1 : dicScale.First(d => d.Value == cbThickness.Text).Key;
            // The form is only hidden, so the editor can take the point picks while this handler
            // is still running.
            this.Hide();
            var db = HostApplicationServices.WorkingDatabase;
            var ed = CAD.DocumentManager.MdiActiveDocument.Editor;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                double ucsAngle = UCSTools.GetUcsAngle(db);
                // Each pass places one casing with the same block and scale; the loop ends when
                // either prompt is cancelled or an insert returns a Null id.
                while (true)
                {
                    var ppr = ed.GetPoint("\n指定套管位置");
                    if (ppr.Status != PromptStatus.OK) break;
                    var ppo = new PromptPointOptions("\n指定管线方向") { BasePoint = ppr.Value, UseBasePoint = true };
                    var pprDirection = ed.GetPoint(ppo);
                    if (pprDirection.Status != PromptStatus.OK) break;
                    // The picks are in UCS coordinates, so the angle is measured from the UCS X
                    // axis and the UCS angle is added to get a world rotation; for example, a UCS
                    // turned by π/2 and a pipe along UCS X give π/2.
                    double angle = ucsAngle + Vector3d.XAxis.GetAngleTo(pprDirection.Value - ppr.Value, Vector3d.ZAxis);
                    // The position is moved from UCS to world coordinates before inserting.
                    var pt = ppr.Value.TransformBy(ed.CurrentUserCoordinateSystem);
                    if (db.ImportAndInsertBlock(Authen.ServerArgs.taoguanTempFolder, TaoguanArgs.dwgTaoguan, blockName, new Scale3d(scaleX, 1, 1), angle, CommonArgs.layerPipeCasing_W, pt).IsNull) break;
                }
                // Commits once after the loop however it ended, so the casings placed before a
                // cancel are kept.
                tr.Commit();
            }
        }

        private void InitializeComponent()
        {
            this.lbType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lbThickness = new System.Windows.Forms.Label();
            this.cbThickness = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lbType.Location = new System.Drawing.Point(20, 23);
            this.lbType.Size = new System.Drawing.Size(50, 20);
            this.lbType.Text = "套管";
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Location = new System.Drawing.Point(80, 20);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(200, 25);
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.CbType_SelectedIndexChanged);
            this.lbThickness.Location = new System.Drawing.Point(20, 58);
            this.lbThickness.Size = new System.Drawing.Size(50, 20);
            this.lbThickness.Text = "墙厚";
            this.cbThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbThickness.Location = new System.Drawing.Point(80, 55);
            this.cbThickness.Name = "cbThickness";
            this.cbThickness.Size = new System.Drawing.Size(200, 25);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(124, 95);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 32);
            this.buttonOK.Text = "布置 (&O)";
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(205, 95);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 32);
            this.buttonCancel.Text = "取消 (&C)";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(300, 145);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lbThickness);
            this.Controls.Add(this.cbThickness);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PipeCasing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成套管";
            this.Load += new System.EventHandler(this.PipeCasing_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lbThickness;
        private System.Windows.Forms.ComboBox cbThickness;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
