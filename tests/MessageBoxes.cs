using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Runs product code that may show modal message boxes (RESTClient shows one on any HTTP error)
    /// on a thread of its own and closes each box it shows, so a test under Xvfb is not blocked.
    /// The texts of the boxes are added to <c>shown</c>.
    /// </summary>
    public static class MessageBoxes
    {
        public static T Run<T>(Func<T> call, List<string> shown)
        {
            T result = default(T);
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                try { result = call(); }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            var closed = new HashSet<Form>();
            while (!thread.Join(50))
            {
                Form[] forms;
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (Form box in forms.Where(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm" && f.IsHandleCreated && closed.Add(f)))
                {
                    // Mono's message box keeps its text in this field.
                    shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Invoke(new Action(box.Close));
                }
            }
            error?.Throw();
            return result;
        }
    }
}
