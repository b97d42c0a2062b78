/*
 * Starts the Windows Forms application: pins the working folder, turns on visual styles, then runs
 * the Main form with the command-line arguments until it closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DesignMan
{
    internal static class Program
    {
        /// <summary>
        /// 程序入口：在程序所在文件夹运行（STAMP.xlsx、证书、AutoUpdate.exe 等都按当前文件夹查找）。
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Relative file paths then resolve beside the assembly, whichever folder launched it.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main(args));
        }
    }
}
