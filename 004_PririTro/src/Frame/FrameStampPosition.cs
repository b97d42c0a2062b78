/*
 * Lists frame stamp plot records in a grid and lets the user edit the selected record's properties
 * through a FileEdit dialog using reflection. Assigning FrameStamps refills the grid with one row
 * per dictionary value, storing the record itself in the row Tag. The refresh item reassigns the
 * same dictionary to redraw. The plot info item turns each public property into a key/value row
 * and writes non-null edited values back onto that same object, carrying Point values as JSON
 * text.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using static Authen.ServerArgs;
using Authen.Common;
using Authen.Utils;
using Newtonsoft.Json;
using PririTro.Common;
using ZwSoft.ZwCAD.DatabaseServices;
namespace PririTro.Frame
{
	public partial class FrameStampPosition : Form
	{
		/// <summary>
		/// Holds the last assigned dictionary so that refresh can rebuild the grid from it.
		/// </summary>
		private Dictionary<ObjectId, PDFPlotInfoExt> _frameStamps;

		public Dictionary<ObjectId, PDFPlotInfoExt> FrameStamps
		{
			set
			{
				// Clearing first makes each assignment a full rebuild rather than an append; cells
				// 0 to 4 follow the designer's column order.
				this.dgv.Rows.Clear();
				this._frameStamps = value;
				foreach (PDFPlotInfo item in this._frameStamps.Values)
				{
					int index = this.dgv.Rows.Add(new DataGridViewRow());
					DataGridViewRow dataGridViewRow = this.dgv.Rows[index];
					dataGridViewRow.Tag = item;
					dataGridViewRow.Cells[0].Value = item.FrameStage;
					dataGridViewRow.Cells[1].Value = item.FrameSubject;
					dataGridViewRow.Cells[2].Value = item.FrameNo;
					dataGridViewRow.Cells[3].Value = item.FrameDrawingName;
					dataGridViewRow.Cells[4].Value = item.FrameSize;
				}
			}
		}

		public FrameStampPosition()
		{
			this.InitializeComponent();
		}

		private void toolStripMenuItemRefresh_Click(object sender, System.EventArgs e)
		{
			this.FrameStamps = this._frameStamps;
		}

		private void ToolStripMenuItemPlotInfo_Click(object sender, System.EventArgs e)
		{
			FileEdit fileEdit = new FileEdit();
			fileEdit.Name = (sender as ToolStripMenuItem).Text;
			((Control)fileEdit).Size = new Size(((Control)fileEdit).Size.Width, ((Control)fileEdit).Size.Height - 32);
			// Without a selected row there is no record to edit, so the dialog is never shown.
			if (this.dgv.SelectedRows.Count == 0)
			{
				MessageBox.Show("\n未选择图框签章信息。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			PDFPlotInfoExt pDFPlotInfoExt = this.dgv.SelectedRows[0].Tag as PDFPlotInfoExt;
			PropertyInfo[] properties = ((object)pDFPlotInfoExt).GetType().GetProperties();
			foreach (PropertyInfo propertyInfo in properties)
			{
				string name = propertyInfo.Name;
				int index = fileEdit.dgvEdit.Rows.Add(new DataGridViewRow());
				// The key cell shows a label looked up by property name, while its Tag keeps the
				// raw name that the save loop matches against.
				fileEdit.dgvEdit.Rows[index].Cells["dgv_Key"].Value = PDFStampArgs.dicStampStatus[name];
				fileEdit.dgvEdit.Rows[index].Cells["dgv_Key"].Tag = name;
				if (this.dgv.SelectedRows.Count == 1)
				{
					object value = propertyInfo.GetValue(pDFPlotInfoExt, null);
					// Point values are shown as JSON text so they can be edited as a string and
					// deserialized back on save.
					if (propertyInfo.PropertyType == typeof(Point))
					{
						fileEdit.dgvEdit.Rows[index].Cells["dgv_Value"].Value = JsonConvert.SerializeObject(value);
					}
					else
					{
						fileEdit.dgvEdit.Rows[index].Cells["dgv_Value"].Value = value;
					}
					// The value cell's Tag records the property type, which the save loop checks
					// to decide whether to deserialize JSON.
					fileEdit.dgvEdit.Rows[index].Cells["dgv_Value"].Tag = propertyInfo.PropertyType;
				}
			}
			if (((Form)fileEdit).ShowDialog() == DialogResult.OK)
			{
				string text = string.Empty;
				try
				{
					foreach (DataGridViewRow item in (IEnumerable)fileEdit.dgvEdit.Rows)
					{
						string propertyName = item.Cells["dgv_Key"].Tag.ToString();
						object obj = item.Cells["dgv_Value"].Value;
						System.Type type = (System.Type)item.Cells["dgv_Value"].Tag;
						// A null value cell is skipped, leaving that property as it was.
						if (obj != null)
						{
							if (type.FullName == typeof(Point).FullName)
							{
								Point point = JsonConvert.DeserializeObject<Point>(obj.ToString(), new JsonSerializerSettings
								{
									NullValueHandling = NullValueHandling.Ignore
								});
								((object)pDFPlotInfoExt).GetType().GetProperties().Where(delegate(PropertyInfo d)
								{
									string name2 = d.Name;
									return name2 == propertyName;
								}).FirstOrDefault()
									.SetValue(pDFPlotInfoExt, point, null);
							}
							else
							{
								((object)pDFPlotInfoExt).GetType().GetProperties().Where(delegate(PropertyInfo d)
								{
									string name = d.Name;
									return name == propertyName;
								}).FirstOrDefault()
									.SetValue(pDFPlotInfoExt, obj, null);
							}
						}
					}
				}
				catch (System.Exception ex)
				{
					// An exception stops the remaining rows, but writes already made stay on the
					// record; the message is appended to the success notice.
					text = ex.Message;
				}
				string text2 = "\n修改成功。";
				if (text != string.Empty)
				{
					text2 += text;
				}
				MessageBox.Show(text2, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void contextMenuStripPdfInfo_Opening(object sender, CancelEventArgs e)
		{
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
		}
	}
}
