using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The plug-in as a user starts it: ZwCAD.exe NETLOADs PririTro.dll (Initialize runs) and the shell
    /// commands that need no server run at its command line.
    /// </summary>
    public class PririTroHostTests
    {
        [Fact]
        public void NetloadInitializesThePlugInAndItsShellCommandsAddTheSupportFolderAndLoadAndUnloadItsMenu()
        {
            string home = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono", Path.Combine(home, "ZwCAD.exe"))
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8, WorkingDirectory = home,
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            string output;
            using (var host = Process.Start(start))
            {
                var input = new StreamWriter(host.StandardInput.BaseStream, new UTF8Encoding(false)) { NewLine = "\n" };
                foreach (var line in new[] { "NETLOAD " + Path.Combine(home, "PririTro.dll"), "AddXYSupportPath", "XY", "AlviLio", "SCXY", "QUIT" })
                    input.WriteLine(line);
                input.Close();
                var read = host.StandardOutput.ReadToEndAsync();
                // A message box (e.g. the menu file missing) would wait for a click: stop the host then.
                if (!read.Wait(60000)) host.Kill();
                output = read.Result;
            }

            string support = Path.Combine(home, "Support");
            Assert.DoesNotContain("出错", output);
            // Initialize puts the folder beside the DLL on the support path (here the host's own folder, so
            // it may be there already); the command then finds it there.
            int added = output.IndexOf("字体支持路径" + support);
            Assert.True(added > 0, output);
            Assert.Contains("字体支持路径" + support + "已存在", output.Substring(added + 1));
            // XY loads Support/WelvaRia.cuix; AlviLio replaces it; SCXY unloads it.
            int loaded = output.IndexOf("菜单组 WelvaRia 已加载");
            int reloaded = output.IndexOf("菜单组 WelvaRia 已加载", loaded + 1);
            Assert.True(loaded > 0 && reloaded > loaded, output);
            Assert.Contains("菜单组 WelvaRia 已卸载", output.Substring(reloaded));
        }
    }

    /// <summary>
    /// The plug-in's sign-in dialog (SignIn command, and LogIn(false) when nobody is signed in) against the
    /// stand-in server: a user of an expired company is refused, a good user is signed in.
    /// </summary>
    [Collection("Server")]
    public class PlugInSignInTests
    {
        public PlugInSignInTests(ServerFixture server) { }

        [Fact]
        public void SignInDialogRefusesAnExpiredCompanyAndSignsInAGoodUser()
        {
            var labels = new List<string>();
            var emails = new Queue<string>(new[] { "wangwu@example.com", "zhangsan@example.com" });
            var cad = new CadHost(form =>
            {
                if (!(form is Authen.SignInV3)) return;
                form.Controls["tbEmail"].Text = emails.Dequeue();
                form.Controls["tbPwd"].Text = "sheji2024";
                ((Button)form.Controls["btLogin"]).PerformClick();
                labels.Add(form.Controls["labelMsg"].Text);
                if (form.Visible) form.Close();
            });
            string output = cad.Run(null, CadHost.Netload, "SignIn", "SignIn");

            Assert.DoesNotContain("出错", output);
            Assert.Contains("不在有效期", labels[0]);
            Assert.True(Authen.Cmds.loginUser.Logged && Authen.Cmds.loginUser.WorkLogged);
            Assert.Equal("张三", Authen.Cmds.loginUser.UserProfile.UserBase.User_name);
            Assert.Empty(cad.Boxes);
        }
    }
}
