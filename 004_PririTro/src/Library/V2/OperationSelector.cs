using System.Windows.Forms;

namespace PririTro.Library.V2
{
    /// <summary>
    /// 快排块的样式/参数选择窗口（ParamsSelection 命令以非模态方式反复打开同一实例）。
    /// 关闭时只隐藏，不释放。
    /// </summary>
    public class OperationSelector : Form
    {
        private readonly Label lbBlockName = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public OperationSelector()
        {
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(lbBlockName);
        }

        /// <summary>
        /// 所选块的块名。
        /// </summary>
        public string BlockName
        {
            get => lbBlockName.Text;
            set => lbBlockName.Text = value;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }

    /// <summary>
    /// 方案（图元）块的样式/参数选择窗口，与 OperationSelector 一样反复使用同一实例。
    /// </summary>
    public class EntityOperationSelector : OperationSelector
    {
    }
}
