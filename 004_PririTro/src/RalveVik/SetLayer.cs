/*
 * Lists CommonArgs.listLayers in a grid, one row per layer in list order. On OK it copies the
 * edited colours and descriptions back into those layer objects. It then writes every layer to the
 * active drawing through AddAndSetLayer inside one locked transaction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;

namespace PririTro.RalveVik
{
    /// <summary>
    /// 图层设置：剖立面所用图层（CommonArgs.listLayers）的颜色与说明，确定后写入当前图纸
    /// </summary>
    public class SetLayer : Form
    {
        internal DataGridView dgvLayer;
        private DataGridViewTextBoxColumn LayerName;
        private DataGridViewTextBoxColumn LayerColor;
        private DataGridViewTextBoxColumn LayerDesc;
        private Button buttonOK;
        private Button btCancel;

        public SetLayer()
        {
            InitializeComponent();
            foreach (var layer in CommonArgs.listLayers)
            {
                dgvLayer.Rows.Add(layer.LayerName, layer.LayerColor, layer.LayerDesc);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Hide();
            // 各行依次对应 listLayers 的各项
            foreach (DataGridViewRow row in dgvLayer.Rows)
            {
                // The row index maps straight to the list index. This holds because the rows are
                // filled in list order and the user cannot add or delete rows.
                var layer = CommonArgs.listLayers[row.Index];
                // A colour is kept only if it parses to a value from 1 to 255; "0", "300" or a
                // blank cell leave the old colour. The description is always overwritten, even
                // with an empty string.
                if (short.TryParse(Convert.ToString(row.Cells[LayerColor.Name].Value), out short color) && color > 0 && color < 256)
                {
                    layer.LayerColor = color;
                }
                layer.LayerDesc = Convert.ToString(row.Cells[LayerDesc.Name].Value);
            }
            var doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            using (Transaction trans = doc.Database.TransactionManager.StartTransaction())
            {
                CommonArgs.listLayers.ForEach(d => doc.Database.AddAndSetLayer(d.LayerName, d.LayerDesc, d.LayerColor));
                trans.Commit();
            }
        }

        private void InitializeComponent()
        {
            this.dgvLayer = new DataGridView();
            this.LayerName = new DataGridViewTextBoxColumn { Name = "LayerName", HeaderText = "图层", ReadOnly = true, Width = 130 };
            this.LayerColor = new DataGridViewTextBoxColumn { Name = "LayerColor", HeaderText = "颜色", Width = 60 };
            this.LayerDesc = new DataGridViewTextBoxColumn { Name = "LayerDesc", HeaderText = "说明", Width = 180 };
            this.buttonOK = new Button();
            this.btCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)this.dgvLayer).BeginInit();
            this.SuspendLayout();
            this.dgvLayer.AllowUserToAddRows = false;
            this.dgvLayer.AllowUserToDeleteRows = false;
            this.dgvLayer.RowHeadersVisible = false;
            this.dgvLayer.Columns.AddRange(new DataGridViewColumn[] { this.LayerName, this.LayerColor, this.LayerDesc });
            this.dgvLayer.Location = new Point(12, 12);
            this.dgvLayer.Name = "dgvLayer";
            this.dgvLayer.Size = new Size(410, 380);
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(246, 404);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(80, 30);
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(342, 404);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(80, 30);
            this.btCancel.Text = "取消";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(434, 446);
            this.Controls.Add(this.dgvLayer);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetLayer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "图层设置";
            ((System.ComponentModel.ISupportInitialize)this.dgvLayer).EndInit();
            this.ResumeLayout(false);
        }
    }
}
