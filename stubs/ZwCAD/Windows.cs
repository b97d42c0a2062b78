// Stand-in for ZwCAD's ZwSoft.ZwCAD.Windows.PaletteSet: a dockable palette is shown as a tool window that
// holds the plug-in's controls, one tab per added control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZwSoft.ZwCAD.Windows
{
    [Flags] public enum DockSides { None = 0, Left = 0x1000, Right = 0x2000, Top = 0x4000, Bottom = 0x8000 }

    public class PaletteSet
    {
        readonly Form form;
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public PaletteSet(string name) : this(name, Guid.Empty) { }
        public PaletteSet(string name, Guid toolId)
        {
            Name = name;
            form = new Form { Text = name, FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(320, 480), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            form.Controls.Add(tabs);
            form.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; form.Hide(); } };
        }
        public string Name { get; set; }
        public int Count => tabs.TabPages.Count;
        public Size Size { get => form.Size; set => form.Size = value; }
        public Size MinimumSize { get => form.MinimumSize; set => form.MinimumSize = value; }
        /// <summary>
        /// Dock, DockEnabled and KeepFocus are only stored here and never change the window, which
        /// always floats at the screen's top-left corner.
        /// </summary>
        public DockSides Dock { get; set; }
        public DockSides DockEnabled { get; set; }
        public bool KeepFocus { get; set; }
        public bool Visible
        {
            get => form.Visible;
            set { if (value) { form.Show(); Application.DoEvents(); } else form.Hide(); }
        }
        public void Add(string name, Control control)
        {
            var page = new TabPage(name);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabs.TabPages.Add(page);
        }
        public void Activate(int index) => tabs.SelectedIndex = index;
        public void Close() => form.Hide();
    }
}
