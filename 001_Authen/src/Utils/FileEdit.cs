/*
 * Modal key-value editor. The caller fills the dgvEdit rows, may set Name or Text as the caption,
 * shows the form and, after OK, reads back the rows that are left. Add puts a new row's key cell
 * into edit mode, Delete removes selected rows except read-only ones, and OK drops rows whose key
 * is blank.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Authen.Utils
{
    /// <summary>
    /// 键值编辑窗体：调用者填入 dgvEdit 的行（dgv_Key、dgv_Value），确定后读回。
    /// </summary>
    public class FileEdit : Form
    {
        public DataGridView dgvEdit;
        public DataGridViewTextBoxColumn dgv_Key;
        public DataGridViewTextBoxColumn dgv_Value;
        private Panel panelBottom;
        private Button btAdd;
        private Button btDelete;
        private Button btOK;
        private Button btCancel;

        public FileEdit()
        {
            InitializeComponent();
        }

        private void FileEdit_Load(object sender, EventArgs e)
        {
            //调用者以 Name 标明编辑内容
            if (Text == string.Empty) Text = Name;
        }

        private void BtAdd_Click(object sender, EventArgs e)
        {
            int index = dgvEdit.Rows.Add();
            dgvEdit.CurrentCell = dgvEdit.Rows[index].Cells[dgv_Key.Name];
            dgvEdit.BeginEdit(true);
        }

        private void BtDelete_Click(object sender, EventArgs e)
        {
            // The selection is copied to a list first, because removing rows changes SelectedRows
            // during the loop. Rows the caller marked ReadOnly are kept.
            foreach (DataGridViewRow row in dgvEdit.SelectedRows.Cast<DataGridViewRow>().ToList())
                if (!row.ReadOnly) dgvEdit.Rows.Remove(row);
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so that its value is checked and returned.
            dgvEdit.EndEdit();
            //没有键的空行不返回
            foreach (DataGridViewRow row in dgvEdit.Rows.Cast<DataGridViewRow>().ToList())
                if (string.IsNullOrWhiteSpace(row.Cells[dgv_Key.Name].Value?.ToString())) dgvEdit.Rows.Remove(row);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.dgvEdit = new DataGridView();
            this.dgv_Key = new DataGridViewTextBoxColumn();
            this.dgv_Value = new DataGridViewTextBoxColumn();
            this.panelBottom = new Panel();
            this.btAdd = new Button();
            this.btDelete = new Button();
            this.btOK = new Button();
            this.btCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEdit)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvEdit
            // 
            this.dgvEdit.AllowUserToAddRows = false;
            this.dgvEdit.AllowUserToDeleteRows = false;
            this.dgvEdit.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEdit.BackgroundColor = Color.White;
            this.dgvEdit.Columns.AddRange(new DataGridViewColumn[] { this.dgv_Key, this.dgv_Value });
            this.dgvEdit.Dock = DockStyle.Fill;
            this.dgvEdit.Name = "dgvEdit";
            this.dgvEdit.RowHeadersVisible = false;
            this.dgvEdit.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // dgv_Key
            // 
            this.dgv_Key.FillWeight = 40F;
            this.dgv_Key.HeaderText = "名称";
            this.dgv_Key.Name = "dgv_Key";
            // 
            // dgv_Value
            // 
            this.dgv_Value.FillWeight = 60F;
            this.dgv_Value.HeaderText = "值";
            this.dgv_Value.Name = "dgv_Value";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btAdd);
            this.panelBottom.Controls.Add(this.btDelete);
            this.panelBottom.Controls.Add(this.btOK);
            this.panelBottom.Controls.Add(this.btCancel);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Size = new Size(384, 44);
            this.panelBottom.Name = "panelBottom";
            // 
            // btAdd
            // 
            this.btAdd.Location = new Point(12, 8);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new Size(75, 28);
            this.btAdd.Text = "增加";
            this.btAdd.Click += new EventHandler(this.BtAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new Point(93, 8);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new Size(75, 28);
            this.btDelete.Text = "删除";
            this.btDelete.Click += new EventHandler(this.BtDelete_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btOK.Location = new Point(216, 8);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 28);
            this.btOK.Text = "确定";
            this.btOK.Click += new EventHandler(this.BtOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(297, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 28);
            this.btCancel.Text = "取消";
            // 
            // FileEdit
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(384, 400);
            this.Controls.Add(this.dgvEdit);
            this.Controls.Add(this.panelBottom);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "FileEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new EventHandler(this.FileEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEdit)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
