/*
 * Paints a grid button cell either normally or as a grayed, disabled button, and decides this for
 * each row at paint time. Before each paint the cell calls its handler with the grid, the row
 * index and the caption by reference. The handler can then choose the enabled state and also
 * rewrite the caption. Clone copies the caption, the flag and the handler, so cells copied from a
 * column template consult the same handler.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PririTro.Common.WinControls
{
    public delegate bool disabledButtonStatusDelegate(DataGridView dataGridView, int rowIndex, ref string commandName);
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        /// <summary>
        /// Cells start disabled and paint as enabled only when Enabled is set true with no handler
        /// attached, or when a handler returns true.
        /// </summary>
        public DataGridViewDisableButtonCell()
        {
                        enabledValue = false;
        }

        private bool enabledValue;
        public bool Enabled
        {
            get { return enabledValue; }
            set { enabledValue = value; }
        }

        /// <summary>
        ///指定特定单元格文本做处理
        /// </summary>

        public string Text { get; set; }

        public event disabledButtonStatusDelegate DisabledButtonStatusEvent;

        public override object Clone()
        {
            DataGridViewDisableButtonCell c = (DataGridViewDisableButtonCell)base.Clone();
            c.Text = Text;
            c.Enabled = Enabled;
            c.DisabledButtonStatusEvent = DisabledButtonStatusEvent;
            return c;
        }

        /// <summary>
        /// Winform单元格显示Text前
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            string tmpText = Text;
            if (DisabledButtonStatusEvent != null)
            {
                // The handler's result replaces enabledValue on every paint, so a value set
                // through Enabled lasts only while no handler is attached. With several
                // subscribers, the last handler's return value is used.
                enabledValue = DisabledButtonStatusEvent(this.DataGridView, rowIndex, ref tmpText);
            }

            if (!enabledValue)
            {
                if ((paintParts & DataGridViewPaintParts.Background) ==
                    DataGridViewPaintParts.Background)
                {
                    SolidBrush cellBackground = new SolidBrush(
                        cellStyle.BackColor);
                    graphics.FillRectangle(cellBackground, cellBounds);
                    cellBackground.Dispose();
                }

                if ((paintParts & DataGridViewPaintParts.Border) ==
                    DataGridViewPaintParts.Border)
                {
                    PaintBorder(graphics, clipBounds, cellBounds, cellStyle,
                        advancedBorderStyle);
                }
                // Offsets the button by the widths that BorderWidths reports, so the drawn button
                // sits inside the borders painted above.
                Rectangle buttonArea = cellBounds;
                Rectangle buttonAdjustment =
                    this.BorderWidths(advancedBorderStyle);
                buttonArea.X += buttonAdjustment.X;
                buttonArea.Y += buttonAdjustment.Y;
                buttonArea.Height -= buttonAdjustment.Height;
                buttonArea.Width -= buttonAdjustment.Width;
                ButtonRenderer.DrawButton(graphics, buttonArea, PushButtonState.Disabled);
                TextRenderer.DrawText(graphics, tmpText,
                    this.DataGridView.Font, buttonArea, SystemColors.GrayText);
            }
            else
            {
                // Passes tmpText as both the value and the formatted value, so the caption comes
                // from Text or the handler and not from the cell's bound value.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, tmpText, tmpText, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
            // Writes the caption back, so a handler's rewrite stays on the cell and becomes the
            // starting caption for the next paint.
            Text = tmpText;
        }
    }
}
