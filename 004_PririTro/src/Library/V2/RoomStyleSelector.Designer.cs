namespace PririTro.Library.V2
{
    partial class RoomStyleSelector
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.largeImages = new System.Windows.Forms.ImageList(this.components);
            this.lvDwg = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // largeImages
            // 
            this.largeImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.largeImages.ImageSize = new System.Drawing.Size(120, 120);
            this.largeImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lvDwg
            // 
            this.lvDwg.BackColor = System.Drawing.SystemColors.Window;
            this.lvDwg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lvDwg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDwg.FullRowSelect = true;
            this.lvDwg.HideSelection = false;
            this.lvDwg.LargeImageList = this.largeImages;
            this.lvDwg.Location = new System.Drawing.Point(0, 0);
            this.lvDwg.MultiSelect = false;
            this.lvDwg.Name = "lvDwg";
            this.lvDwg.Scrollable = false;
            this.lvDwg.Size = new System.Drawing.Size(631, 550);
            this.lvDwg.TabIndex = 5;
            this.lvDwg.UseCompatibleStateImageBehavior = false;
            this.lvDwg.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDwg_MouseDoubleClick);
            // 
            // RoomStyleSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(631, 550);
            this.Controls.Add(this.lvDwg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RoomStyleSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RoomStyleSelector";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RoomStyleSelector_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RoomStyleSelector_FormClosed);
            this.Load += new System.EventHandler(this.RoomStyleSelector_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList largeImages;
        private System.Windows.Forms.ListView lvDwg;
    }
}
