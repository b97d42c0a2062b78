/*
 * A fixed-size dialog with one docked, read-only, full-row-select grid of four text columns: file
 * name, version, modified date and folder. The grid is internal, so other types in the assembly
 * can fill its rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DesignMan
{
    /// <summary>
    ///     所有程序文件的版本
    /// </summary>
    public class About : Form
    {

        internal DataGridView dgvAbout;

        private DataGridViewTextBoxColumn dgv_file;
        private DataGridViewTextBoxColumn dgv_version;
        private DataGridViewTextBoxColumn dgv_date;
        private DataGridViewTextBoxColumn dgv_dir;

        private IContainer components = null;

        public About()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so the null check keeps Dispose
            // from failing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// BeginInit and SuspendLayout are paired with EndInit and ResumeLayout at the end, so the
        /// grid settings apply in one batch.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            dgvAbout = new DataGridView();
            dgv_file = new DataGridViewTextBoxColumn();
            dgv_version = new DataGridViewTextBoxColumn();
            dgv_date = new DataGridViewTextBoxColumn();
            dgv_dir = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)dgvAbout).BeginInit();
            SuspendLayout();
            // 
            // dgvAbout
            // 
            dgvAbout.AllowUserToAddRows = false;
            dgvAbout.AllowUserToDeleteRows = false;
            dgvAbout.AllowUserToResizeRows = false;
            dgvAbout.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvAbout.BackgroundColor = Color.FromArgb(207, 223, 230);
            dgvAbout.BorderStyle = BorderStyle.None;
            dgvAbout.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(207, 223, 230);
            dataGridViewCellStyle1.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(0, 37, 112);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvAbout.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvAbout.ColumnHeadersHeight = 30;
            dgvAbout.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvAbout.Columns.AddRange(new DataGridViewColumn[] { dgv_file, dgv_version, dgv_date, dgv_dir });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(0, 37, 112);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(217, 74, 124);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvAbout.DefaultCellStyle = dataGridViewCellStyle2;
            dgvAbout.Dock = DockStyle.Fill;
            dgvAbout.EnableHeadersVisualStyles = false;
            dgvAbout.Location = new Point(0, 0);
            dgvAbout.MultiSelect = false;
            dgvAbout.Name = "dgvAbout";
            dgvAbout.ReadOnly = true;
            dgvAbout.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(207, 223, 230);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(0, 37, 112);
            dgvAbout.RowsDefaultCellStyle = dataGridViewCellStyle3;
            dgvAbout.RowTemplate.DefaultCellStyle.BackColor = Color.FromArgb(207, 223, 230);
            dgvAbout.RowTemplate.DefaultCellStyle.ForeColor = Color.FromArgb(0, 37, 112);
            dgvAbout.RowTemplate.Height = 30;
            dgvAbout.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvAbout.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvAbout.Size = new Size(584, 461);
            dgvAbout.StandardTab = true;
            dgvAbout.TabIndex = 1;
            // 
            // dgv_file
            // 
            dgv_file.HeaderText = "文件名";
            dgv_file.Name = "dgv_file";
            dgv_file.ReadOnly = true;
            // 
            // dgv_version
            // 
            dgv_version.HeaderText = "版本";
            dgv_version.Name = "dgv_version";
            dgv_version.ReadOnly = true;
            // 
            // dgv_date
            // 
            dgv_date.HeaderText = "修改日期";
            dgv_date.Name = "dgv_date";
            dgv_date.ReadOnly = true;
            // 
            // dgv_dir
            // 
            dgv_dir.HeaderText = "所在文件夹";
            dgv_dir.Name = "dgv_dir";
            dgv_dir.ReadOnly = true;
            // 
            // About
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(207, 223, 230);
            ClientSize = new Size(584, 461);
            Controls.Add(dgvAbout);
            Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ForeColor = Color.FromArgb(0, 37, 112);
            Name = "About";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "星河工作室 - 程序版本";
            ((ISupportInitialize)dgvAbout).EndInit();
            ResumeLayout(false);
        }
    }
}
