/*
 * Starts DesignMan on an STA thread of its own and, on the first idle of its message loop, reads
 * the main window's title, the current directory, the side panel's visibility and the main panel's
 * controls, then closes the window so that the entry point returns and the test can check what was
 * read.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DesignMan started through its own entry point, as `mono DesignMan.exe` starts it.
    /// </summary>
    [Collection("Server")]
    public class DesignManTests
    {
        [Fact]
        public void StartsInItsFolderWithTheSignInPanel()
        {
            string workingFolder = Environment.CurrentDirectory;
            // Nobody is signed in when the program starts.
            Cmds.loginUser = new UserLoginInfo();
            string folder = null, title = null;
            // Starts true so that Assert.False passes only when Look really found the side panel
            // hidden.
            bool sideMenu = true;
            Control[] panel = null;
            ExceptionDispatchInfo error = null;

            void Look(object sender, EventArgs e)
            {
                // Unhooked first, because Idle fires again each time the queue empties and would
                // search for the main window after it has closed.
                Application.Idle -= Look;
                Form main = Application.OpenForms.Cast<Form>().Single(f => f is DesignMan.Main);
                folder = Environment.CurrentDirectory;
                title = main.Text;
                sideMenu = main.Controls.Find("panelSide", true)[0].Visible;
                panel = main.Controls.Find("panelMain", true)[0].Controls.Cast<Control>().ToArray();
                main.Close();
            }

            var thread = new Thread(() =>
            {
                try
                {
                    Application.Idle += Look;
                    typeof(DesignMan.Main).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
                }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            try
            {
                thread.Start();
                Assert.True(thread.Join(60000));
            }
            finally
            {
                // Restored whether or not the thread finished in time, because the entry point is
                // expected to move the process-wide current directory, which other tests share.
                Environment.CurrentDirectory = workingFolder;
            }
            error?.Throw();

            Assert.Equal(Path.GetDirectoryName(typeof(DesignMan.Main).Assembly.Location), folder);
            Assert.Equal("协奕文件管理", title);
            Assert.False(sideMenu);
            Assert.Contains(panel, c => c is DesignMan.SignIn && c.Name == "SignIn");
        }
    }
}
