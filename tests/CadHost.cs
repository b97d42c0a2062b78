using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZwSoft.ZwCAD;

namespace Tests
{
    /// <summary>
    /// Runs the ZwCAD host (stubs/ZwCAD) in this process on command lines, as a user types them, so a test can
    /// reach the dialogs and palettes a command opens: each time a window opens it is handed to <c>onForm</c>
    /// (on the window's thread, where it may fill the controls and press a button, as a user would). A message
    /// box left open by it is closed; its text is kept in <see cref="Boxes"/>. The next line is read only when
    /// every window handed on has been dealt with.
    /// </summary>
    public sealed class CadHost
    {
        public static readonly string Home = AppDomain.CurrentDomain.BaseDirectory;

        public List<string> Boxes { get; } = new List<string>();

        private readonly Action<Form> onForm;

        private readonly HashSet<Form> seen = new HashSet<Form>();

        private int busy;

        private int passes;

        public CadHost(Action<Form> onForm = null) { this.onForm = onForm; }

        /// <summary>The line that loads the plug-in.</summary>
        public static string Netload => "NETLOAD " + Path.Combine(Home, "PririTro.dll");

        /// <summary>The text of a message box (Mono keeps it in this field), or null for another window.</summary>
        public static string BoxText(Form form) => form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm"
            ? (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form) : null;

        /// <summary>The control of that name on a window, at any depth (null when there is none).</summary>
        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).FirstOrDefault();

        public static Control Find(Control parent, string name) => Find<Control>(parent, name);

        /// <summary>Presses a button as a user does, once the window's handler has returned (so that the prompts it
        /// leads to read the next lines).</summary>
        public static void Press(Control form, string button) => form.BeginInvoke(new Action(() => Find<Button>(form, button).PerformClick()));

        /// <summary>Whether the window's Load handlers have run (Mono marks it so): a user meets a window only then,
        /// while a prompt during Load keeps the window's thread pumping.</summary>
        private static bool Loaded(Form form) => (bool?)typeof(Form).GetField("is_loaded", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) ?? true;

        /// <summary>Runs the session to the end of the lines (QUIT is added) and gives what it printed.</summary>
        public string Run(string drawing, params string[] lines)
        {
            var output = new StringWriter();
            Exception error = null;
            var host = new Thread(() =>
            {
                try { HostProgram.Run(new Script(this, lines.Concat(new[] { "QUIT" })), TextWriter.Synchronized(output), drawing); }
                catch (Exception e) { error = e; }
            });
            host.SetApartmentState(ApartmentState.STA);
            host.Start();
            while (!host.Join(50))
            {
                Form[] forms;
                try { lock (seen) forms = Application.OpenForms.Cast<Form>().Where(f => f.IsHandleCreated && f.Visible && !seen.Contains(f)).ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (Form form in forms)
                {
                    if (!Loaded(form)) continue;
                    lock (seen) seen.Add(form);
                    Interlocked.Increment(ref busy);
                    form.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            // A window hidden (a dialog kept for reuse) is handed on again when shown again.
                            form.VisibleChanged += (s, e) => { if (!form.Visible) lock (seen) seen.Remove(form); };
                            string text = BoxText(form);
                            if (text != null) lock (Boxes) Boxes.Add(text);
                            onForm?.Invoke(form);
                            if (text != null && !form.IsDisposed && form.Visible) form.Close();
                        }
                        catch (Exception e) { error = error ?? e; }
                        finally { Interlocked.Decrement(ref busy); }
                    }));
                }
                Interlocked.Increment(ref passes);
            }
            if (error != null) throw new Exception("the host or a window handler failed", error);
            return output.ToString();
        }

        /// <summary>The command lines, each given once the windows opened before it are dealt with.</summary>
        private sealed class Script : TextReader
        {
            private readonly CadHost host;

            private readonly IEnumerator<string> lines;

            public Script(CadHost host, IEnumerable<string> lines) { this.host = host; this.lines = lines.GetEnumerator(); }

            public override string ReadLine()
            {
                // Two passes of the watcher after this call: every window open by now has been seen.
                int start = Volatile.Read(ref host.passes);
                while (Volatile.Read(ref host.passes) < start + 2 || Volatile.Read(ref host.busy) > 0) Thread.Sleep(20);
                return lines.MoveNext() ? lines.Current : null;
            }
        }
    }
}
