/*
 * Button column whose template cell is a DataGridViewDisableButtonCell. The column subscribes to
 * the template's event and forwards each call to its own DisabledButtonStatusEvent, so one handler
 * on the column decides the state of every row.
 */
using System.Windows.Forms;

namespace PririTro.Common.WinControls
{
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        DataGridViewDisableButtonCell dataGridViewDisableButtonCell;
        public DataGridViewDisableButtonColumn()
        {
            dataGridViewDisableButtonCell = new DataGridViewDisableButtonCell();
            this.CellTemplate = dataGridViewDisableButtonCell;
            dataGridViewDisableButtonCell.DisabledButtonStatusEvent +=
                new disabledButtonStatusDelegate(DataGridViewDisableButtonCell_DisabledButtonStatusEvent);
        }

        public event disabledButtonStatusDelegate DisabledButtonStatusEvent;

        private bool DataGridViewDisableButtonCell_DisabledButtonStatusEvent(DataGridView dataGridView, int rowIndex, ref string commandName)
        {
            bool isEnabled = false;
            if (DisabledButtonStatusEvent != null)
            {
                // With no subscriber, isEnabled stays false and every button paints disabled.
                isEnabled = DisabledButtonStatusEvent(dataGridView, rowIndex, ref commandName);
            }
            return isEnabled;
        }

        public string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Also copied onto the template, so cells cloned from it afterwards start with the
                // new caption.
                dataGridViewDisableButtonCell.Text = value;
            }
        }
    }
}
