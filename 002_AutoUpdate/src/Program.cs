/*
 * Installs the files named in an XML update list kept in the temp folder, and first relaunches
 * itself with elevation when the process lacks administrator rights. Main checks the role and
 * either restarts through the shell "runas" verb or calls StartProgram. StartProgram reads an
 * optional delay and an application path from the first argument, then runs UpdateFiles.
 * UpdateFiles polls for the list, waits while a ".dll" entry is listed and an "acad" process runs,
 * then downloads each entry through DownLoadFile and copies it to its target path. The collected
 * errors are shown in a message box afterward.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Linq;
using System.IO;

namespace AutoUpdate
{
    static class Program
    {
        /// <summary>
        /// Shared folder that holds both the XML list and each downloaded file until it is copied
        /// to its target.
        /// </summary>
        public static string updateTempFolder = Path.Combine(Path.GetTempPath(), "SolviVio");
        /// <summary>
        /// UpdateFiles deletes this file after one pass over its entries, so a later run finds no
        /// list unless a new one is written.
        /// </summary>
        public static string updateXml = Path.Combine(updateTempFolder, "SolviVio.xml");

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args = null)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            bool hasAdministrativeRight = principal.IsInRole(WindowsBuiltInRole.Administrator);//是否为管理员权限
            if (!hasAdministrativeRight)//判断是否具有管理员身份
            {
                //创建启动对象
                ProcessStartInfo startInfo = new ProcessStartInfo();

                // UseShellExecute must be true for the "runas" verb to request elevation; no
                // Arguments are set, so the delay and path given to this run are not passed to the
                // elevated instance.
                startInfo.UseShellExecute = true;
                startInfo.WorkingDirectory = Environment.CurrentDirectory;
                startInfo.FileName = Application.ExecutablePath;
                startInfo.Verb = "runas";
                try
                {
                    Process.Start(startInfo);
                }
                catch
                {
                    // If Process.Start throws, for example when the elevation prompt is declined,
                    // this instance ends without updating anything.
                    return;
                }
                Application.Exit();//退出
            }
            else
            {//具有管理员身份时，正常打开
                StartProgram(args);
            }  
        }

        private static void StartProgram(string[] args)
        {
            int delayMilsec = 0;
            string showAppPath = string.Empty;

            if(args != null && args.Length > 0)
            {
                try
                {
                    // The first argument carries both values separated by a newline:
                    // "3000\nC:\\app.exe" gives a 3000 ms sleep and a path to launch afterward; a
                    // missing or non-numeric first part leaves delayMilsec at 0, and a missing
                    // second part leaves showAppPath empty.
                    string[] delaySeconds = args[0].Split('\n');
                    try
                    {
                        delayMilsec = Convert.ToInt32(delaySeconds[0]);
                        Thread.Sleep(delayMilsec);
                    }
                    catch
                    {
                    }

                    try
                    {
                        showAppPath = delaySeconds[1];
                    }
                    catch (Exception)
                    {
                    }
                }
                catch
                {

                }
            }

            List<string> errors;
            List<string> successInfo;
            UpdateFiles(out errors, out successInfo);
           
            // Only a nonzero parsed delay leads to the branch that starts showAppPath; without a
            // delay the path is ignored even when it was given.
            if (delayMilsec != 0)
            {
                if (errors.Count > 0)
                {
                    MessageBox.Show(string.Join("\n", errors), "示例软件自动更新提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (showAppPath != string.Empty)
                {
                    try
                    { Process.Start(showAppPath); }
                    catch
                    {
                    }
                }
            }
            else
            {
                if (errors.Count > 0)
                {
                    MessageBox.Show("\n\n" + string.Join("\n", errors), "示例软件自动更新提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            
        }

        private static bool UpdateFiles(out List<string> errors, out List<string> successInfo)
        {
            errors = new List<string>();
            successInfo = new List<string>();
            // Each one-second wait, whether the list is missing or a DLL update is held back, adds
            // one to currentTime, so polling gives up after about 20 seconds.
            int total = 20;
            int currentTime = 0;
            if(currentTime < total)
            {
                while (currentTime < total)
                {
                    if(File.Exists(updateXml))
                    {
                        XElement root = XDocument.Load(updateXml).Element("AlviLio");
                        // While any entry name ends in ".dll" and a process named "acad" is
                        // running, the whole pass is postponed and counts toward the time limit.
                        if (IncludeFile(root, ".dll") && AppIsRunning("acad"))
                        {
                            currentTime++;
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            foreach (var updateFile in root.Elements())
                            {
                                // Path.GetTempFileName creates an empty file in the system temp
                                // folder; only its generated name is reused here to get a unique
                                // file name under updateTempFolder.
                                string fileName = Path.Combine(updateTempFolder, Path.GetFileName(Path.GetTempFileName()));
                                if(Directory.Exists(updateTempFolder))
                                {
                                    Directory.CreateDirectory(updateTempFolder);
                                }

                                try
                                {
                                    // GetFullPath resolves segments such as "..", so the prefix
                                    // check below compares the real target location rather than
                                    // the raw text.
                                    string destFilePath = Path.GetFullPath(updateFile.Element("FilePath").Value);
                                    // The list lies in the user's temp folder, so only paths inside this program's folder are written.
                                    if (!destFilePath.StartsWith(AppDomain.CurrentDomain.BaseDirectory, StringComparison.OrdinalIgnoreCase))
                                    {
                                        errors.Add($"{updateFile.Name}的路径不在程序文件夹内。");
                                    }
                                    else if (DownLoadFile(updateFile.Element("Url").Value.ToString(), fileName))
                                    {
                                        string destDirPath = Path.GetDirectoryName(destFilePath);
                                        if (!Directory.Exists(destDirPath))
                                        {
                                            Directory.CreateDirectory(destDirPath);
                                        }
                                        // The existing target is overwritten; the temporary
                                        // download is deleted only after a successful copy, so if
                                        // the copy throws it stays in the folder.
                                        File.Copy(fileName, destFilePath, true);
                                        successInfo.Add(updateFile.Name.ToString());
                                        File.Delete(fileName);
                                    }
                                    else
                                    {
                                        errors.Add($"{updateFile.Name}下载失败。");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    errors.Add($"{updateFile.Name}更新失败，错误：{ex.Message}。");
                                }        
                            }
                            // The list is removed after a single pass even when some entries
                            // failed, so failed entries are not retried on a later run.
                            File.Delete(updateXml);

                            // True only when every entry succeeded; StartProgram ignores this
                            // value and reads the errors list instead.
                            if (errors.Count == 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }                        
                    }
                    else
                    {
                        currentTime++;
                        Thread.Sleep(1000);
                    }
                }
            }
            // Reached only after all 20 waits have run out without a completed pass.
            errors.Add($"更新已超过{total}s，未找到更新列表文件或者CAD在运行。");
            return false;
        }

        private static bool IncludeFile(XElement root, string key)
        {
            // Matches by suffix of the element name, so an element named "Core.dll" matches the
            // key ".dll".
            var updateFiles = root.Elements().Where(d => d.Name.ToString().EndsWith(key)).ToList();
            return updateFiles != null ? updateFiles.Count() > 0 : false;
        }

        private static bool AppIsRunning(string key)
        {
            // GetProcessesByName takes the process name without the ".exe" extension.
            var process = Process.GetProcessesByName(key);
            return process.Count() > 0 ? true : false;
        }

        private static void KillApp(string key)
        {
            // Every process with the given name is terminated, one after another.
            var process = Process.GetProcessesByName(key);
            if(process.Count() > 0)
            {
                foreach (var item in process)
                {
                    item.Kill();
                }
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        public static bool DownLoadFile(string url, string fileName)
        {
            try
            {
                // This sets the process-wide ServicePointManager protocol to TLS 1.1 or 1.2, which
                // also applies to every later request in this process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                using (WebClient wcClient = new WebClient())//具体的实现过程
                {
                    // Any failure, such as a bad URL, a network error or a write error, is
                    // swallowed and returned as false, so the caller records only a generic
                    // download failure.
                    wcClient.DownloadFile(url, fileName);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
