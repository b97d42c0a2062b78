/*
 * Turns the loaded plugin into ZwCAD commands built around shared state in CommonArgs and
 * ServerArgs. On load, Initialize records the DLL path, its folder and its version, hooks document
 * events and subscribes two selection handlers to the active drawing. Document activation and
 * deactivation then move those subscriptions from drawing to drawing. Commands first pass through
 * LogIn or LoginAndCheckPower and usually PauseFeatures. They then open dialogs or palettes, start
 * external programs or URLs, or fill frame title attributes inside a document lock and
 * transaction. The INI helpers use ServerArgs.iniFile, which is how the project palette's folder
 * survives between sessions.
 */
global using IniClass = Authen.V2.IniFileHandler;
using Authen;
using Authen.RESTAPI;
using Authen.V3;
using Authen.V3.WorkflowRESTAPI;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Windows;
using Microsoft.Win32;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro
{
    //Mark this class as a command class
    public partial class Commands : IExtensionApplication
    {

        //This function is called on initialize
        public void Initialize()
        {
            // All setup shares one catch that discards errors, so a failure at any step silently
            // skips every later step, including the event subscriptions.
            try
            {

                // The discard only reads the host's version property; if that read throws, the
                // catch below skips all of the setup.
                _ = Application.Version;
                CommonArgs.dllFile = this.GetType().Assembly.Location;//命令所在DLL文件的目录
                // localFolder is the DLL's directory; CuiLoad and XYVersion later build their
                // paths from it.
                CommonArgs.localFolder = Path.GetDirectoryName(CommonArgs.dllFile);
                // version_Load is read from the assembly file itself and is passed to every
                // SignInV3 dialog.
                CommonArgs.version_Load = AssemblyName.GetAssemblyName(CommonArgs.dllFile).Version;
                // MdiActiveDocument can be null when no drawing is open at load time, hence the
                // null check before subscribing.
                CommonArgs.doc = CommonArgs.docs.MdiActiveDocument;
                Application.Idle += AddRibbon;//加上IDLE的时间相对较长，这样cad启动之后加载。
                CommonArgs.docs.DocumentActivated += AddRibbon;
                AddXYSupportPath();//添加用户配置文件夹与服务文件夹。
                if (CommonArgs.doc != null)
                {
                    // Both handlers are attached to the current drawing here, removed in
                    // DocumentToBeDeactivated and re-added to the newly active drawing in
                    // DocumentActivated.
                    CommonArgs.doc.ImpliedSelectionChanged += CommonArgs.koubu.ImpliedSelectionChanged;
                    CommonArgs.doc.ImpliedSelectionChanged += CommonArgs.koubu2.ImpliedSelectionChanged;
                }
                CommonArgs.docs.DocumentActivated += DocumentActivated;
                // Deactivation must run against the outgoing drawing, and it does because
                // CommonArgs.doc is replaced only later, in DocumentActivated.
                CommonArgs.docs.DocumentToBeDeactivated += DocumentToBeDeactivated;
            }
            catch
            {
            }
        }

        //This function is called when the application closes.
        public void Terminate()
        {
            try
            {
                //强制清空解压文件夹防止图块残留
                if (System.IO.Directory.Exists(ServerArgs.tempFolder))
                {
                    // The recursive flag deletes the folder with all of its contents; if a file is
                    // locked, the exception is swallowed so shutdown continues.
                    System.IO.Directory.Delete(ServerArgs.tempFolder, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refreshes the shared CommonArgs.doc reference first, so that commands and the later
        /// deactivation handler both see the drawing that has just become active.
        /// </summary>
        private static void DocumentActivated(Object sender, DocumentCollectionEventArgs e)
        {
            //获得文档窗口  
            CommonArgs.doc = CommonArgs.docs.MdiActiveDocument;

            if (CommonArgs.doc != null)
            {
                CommonArgs.doc.ImpliedSelectionChanged += CommonArgs.koubu.ImpliedSelectionChanged;
                CommonArgs.doc.ImpliedSelectionChanged += CommonArgs.koubu2.ImpliedSelectionChanged;

            }
        }

        private static void DocumentToBeDeactivated(Object sender, DocumentCollectionEventArgs e)
        {
            //获得文档窗口  
            if (CommonArgs.doc != null)
            {

                // CommonArgs.doc still refers to the drawing being left, so the handlers are
                // detached from the same object they were attached to.
                CommonArgs.doc.ImpliedSelectionChanged -= CommonArgs.koubu.ImpliedSelectionChanged;

                CommonArgs.doc.ImpliedSelectionChanged -= CommonArgs.koubu2.ImpliedSelectionChanged;

            }
        }

        private static void AddRibbon(object sender, EventArgs e)
        {
        }

        #region 方法
        /// <summary>
        /// A new INI handler is created on every call. An empty read counts as missing, so for
        /// example ShowFrame's call with default "" gets "" back when no path has been saved yet.
        /// </summary>
        public static string ReadIniValue(string section, string key, string defaultValue)
        {
            IniClass inic = new IniClass(ServerArgs.iniFile);
            string a = inic.Read(section, key);
            if (a == "")
            {
                a = defaultValue;
            }

            return a;
        }
        /// <summary>
        /// Writes go to the same ServerArgs.iniFile that ReadIniValue reads. AcadApp_BeginQuit uses
        /// this to save the palette folder on exit.
        /// </summary>
        public static void WriteIniValue(string section, string key, string value)
        {
            IniClass inic = new IniClass(ServerArgs.iniFile);
            inic.Write(section, key, value);
        }
        #endregion


        //分享软件功能
        public static bool LogIn(bool handleEnv = true, bool needTip = true)
        {
            // With handleEnv true, the result is true unless an anonymous login is attempted and
            // fails. With handleEnv false, a user who is not Logged must complete the sign-in
            // dialog.
            bool result = false;
            //处理掉环境量，保证认证后才能进行一下步处理，如果出现验证失败，可以提示用户打开什么窗口
            if (handleEnv)
            {

                // Work-logged users skip the anonymous path entirely and get true at once.
                if (Cmds.loginUser == null || !Cmds.loginUser.WorkLogged)
                {
                    // IsAnonymous is static, so after one successful anonymous login, later calls
                    // skip the server request and fall through to true.
                    if (!RESTClient.IsAnonymous)
                    {
                        AnonymousLoginResponse anonymousLoginResponse = null;

                        string errorMsg = string.Empty;

                        // On failure, errorMsg is filled by reference and shown in the alert
                        // before returning false.
                        bool loginResult = ServerArgs.Login4Anonymous(out anonymousLoginResponse, ref errorMsg);

                        if (loginResult)
                        {
                            RESTClient.IsAnonymous = true;
                            RESTClient.Token4Anonymous = anonymousLoginResponse.Token;
                            RESTClient.Token4AnonymousType = anonymousLoginResponse.TokenType;

                            // The user object is rebuilt only when neither login flag is set, so a
                            // partly logged user keeps its profile and company.
                            if (!Cmds.loginUser.Logged && !Cmds.loginUser.WorkLogged)
                            {
                                //登录用户信息需要重置一下，否则就是上次登录的用户状态

                                Cmds.loginUser = new UserLoginInfo();
                                Cmds.loginUser.UserProfile = new UserProfile();
                                Cmds.loginUser.UserProfile.UserBase = new UserProfile.User() { User_name = "匿名用户" };
                                // 公司信息（文件标记）与登录时相同
                                Cmds.companyInfo = ServerArgs.GetCompany().FirstOrDefault();

                            }

                            // The tool list is overwritten after every successful anonymous login,
                            // whichever branch ran above, so it replaces whatever GetCompany
                            // returned.
                            Cmds.companyInfo.Tools = new List<string>() { "门窗工具", "图库工具", "套管工具", "方案工具", "施工图工具", "剖立面工具" };

                        }
                        else
                        {
                            Application.ShowAlertDialog("超流云设计匿名登录失败！错误信息:" + errorMsg);

                            return false;
                        }
                    }

                    // This point is reached both after a fresh anonymous login and when
                    // IsAnonymous was already set.
                    result = true;
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                //不处理环境量，则必须先认证，否则会弹出认证窗口的
                if (Cmds.loginUser.Logged)
                {
                    result = true;
                }
                else
                {
                    // The result is the sign-in dialog's outcome; see ShowSignInDialog.
                    result = ShowSignInDialog();
                }

            }//判断环境量

            return result;
        }//验证状态

        //真正弹出认证窗口的方法
        public static bool ShowSignInDialog()
        {
            //认证窗口在CAD界面的正中间
            if (Application.ShowModalDialog(
                new Authen.SignInV3(CommonArgs.version_Load)) == DialogResult.OK)
            {
                // Only an OK result counts as signed in; closing the dialog any other way returns
                // false.
                return true;
            }

            return false;
        }

        //登录，并验证权限，主要用于单个命令（加载命令）模块
        public bool LoginAndCheckPower(ServerArgs.SydaNor power, bool handleEvn = true)
        {
            // The && short-circuits, so CheckPower runs only after login has succeeded.
            bool result = LogIn(handleEvn, true) //认证成功 
                   && Cmds.CheckPower(power);

            return result;
        }

        public static Project Find_Project()
        {
            var d = new PririTro.FindProject();
            if (Application.ShowModalDialog(d) == DialogResult.OK)
            {
                // An OK result is assumed to come with at least one selected row. The as cast
                // yields null when the row's Tag is not a Project.
                var p = (d.dgv.SelectedRows[0].Tag as Project);
                return p;
            }
            return null;
        }

        #region 通用函数
        //暂时关闭插件
        public bool PauseFeatures()
        {
            // Returns false (not paused) only for the version name "XY_JJMF". Every other version
            // shows the notice and returns true, which makes callers stop.
            if (ServerArgs.versionName == "XY_JJMF")
            {
                return false;
            }

            // Yes opens the work URL in the default browser; No and Cancel just close the box.
            // True is returned in every case.
            if (MessageBox.Show("该功能暂停使用，若有疑问或建议可到 " + ServerArgs.GetWorkUrl() + " 反馈，谢谢支持！\n选“ 是 ”打开网页。", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk)
                  == DialogResult.Yes)
            {
                Process.Start(ServerArgs.GetWorkUrl());
            }
            return true;
        }
        //提示体验版不可使用
        public static bool PauseFeatures4TrialVersion()
        {
            // Unconditionally true; the only choice left to the user is whether to open the
            // feedback page.
            if (MessageBox.Show("体验版该功能不可使用，若有疑问或建议可到 " + ServerArgs.GetWorkUrl() + " 反馈，谢谢支持！\n选“ 是 ”打开网页。", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk)
                == DialogResult.Yes)
            {
                Process.Start(ServerArgs.GetWorkUrl());
            }
            return true;
        }
        //匿名用户没有权限
        public static bool PauseFeatures4NoPower()
        {
            // Same flow as PauseFeatures4TrialVersion with a no-permission message; it also always
            // returns true.
            if (MessageBox.Show("该功能您暂无权限，若有疑问或建议可到 " + ServerArgs.GetWorkUrl() + " 反馈，谢谢支持！\n选“ 是 ”打开网页。", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk)
                  == DialogResult.Yes)
            {
                Process.Start(ServerArgs.GetWorkUrl());
            }
            return true;
        }
        //卸/装Cui
        public static void CuiLoad(bool Load)
        {
            //寻找路径文件
            string cuixFile = Path.Combine(CommonArgs.localFolder, "Support\\" + ServerArgs.cuiFile);
            // The menu file is looked up under the DLL folder's Support subfolder. If it is
            // missing, the user is shown the full expected path and nothing is loaded.
            if (!File.Exists(cuixFile))
            {
                MessageBox.Show("自定义文件丢失，无法加载用户界面。请确认下列文件存在：\n\n" + cuixFile, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                try
                {
                    if (Load)//加载
                    {
                        // The load path unloads the same cuix first, so every load starts from an
                        // unloaded state.
                        CuiLoader.UnLoadPartialCuix2(ServerArgs.cuiFile, cuixFile);
                        CuiLoader.LoadPartialCuix2(cuixFile);
                    }
                    else//卸载
                    {
                        CuiLoader.UnLoadPartialCuix2(ServerArgs.cuiFile, cuixFile);
                    }
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Alpha命令集/
        /// <summary>
        /// Session commands run in the application context, which is why each command that changes
        /// a drawing takes LockDocument itself.
        /// </summary>
        [CommandMethod("SignIn", CommandFlags.Session)]
        public static void SignIn()
        {
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                SignInV3 s = new Authen.SignInV3(CommonArgs.version_Load);
                s.ShowDialog();
            }
        }

        [CommandMethod("ChangeVersion", CommandFlags.Session)]
        public static void ChangeVersion()
        {
            ServerArgs.GetVersionType(true);
        }

        //显示程序版本
        [CommandMethod("XYVersion", CommandFlags.Session)]
        public static void XYVersion()
        {
            // EndsWith here is case-sensitive, so files named with upper-case extensions such as
            // ".DLL" are not listed.
            List<string> files = Directory.GetFiles(CommonArgs.localFolder).Where(
                  d => Path.GetFileName(d).EndsWith(".dll") || Path.GetFileName(d).EndsWith(".exe")
                  ).ToList();

            if (files.Count() == 0)
            {

                MessageBox.Show("当前文件夹不存在可用程序", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string msg = string.Empty;
            foreach (string file in files)
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(file);
                    var lastDate = fileInfo.LastWriteTime;
                    // Each line holds the file name, a tab, the assembly version, a tab and the
                    // last-write date in yyyy.MM.dd form. Files that are not .NET assemblies throw
                    // here and are skipped by the catch.
                    msg += "\n" + Path.GetFileNameWithoutExtension(file) + string.Format("\t{0}\t{1:yyyy.MM.dd}", AssemblyName.GetAssemblyName(file).Version, lastDate);
                }
                catch
                {

                }
            }
            // If every file was skipped, msg stays empty and no dialog appears.
            if (msg != string.Empty)
            {
                msg += "\n\nCurrentFolder:\t" + CommonArgs.localFolder;
                MessageBox.Show(msg, "程序版本", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //加载界面
        [CommandMethod("AlviLio", CommandFlags.Session)]
        public void XY()
        {
            // Both the AlviLio and XY command names end up in the same UI-loading method.
            AlviLio();
        }

        //加载界面
        [CommandMethod("XY", CommandFlags.Session)]
        public void AlviLio()
        {
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {

                try
                {
                    // CuiLoad takes its own document lock, so this lock is nested around it.
                    CuiLoad(true);
                }
                catch
                {
                }
            }

        }

        //卸载界面
        [CommandMethod("SCXY", CommandFlags.Session)]
        public void UnXYSoft()
        {

            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                try
                {
                    CuiLoad(false);
                }
                catch
                {

                }
            }
        }

        //云设计
        [CommandMethod("StartDesignMan", CommandFlags.Session)]
        public void StartDesignMan()
        {
            string productPath = string.Empty;
            // The key is opened writable. If the key or its Path value is missing, productPath
            // stays empty, File.Exists fails and the message shows an empty path.
            RegistryKey regist = Registry.CurrentUser.OpenSubKey("Software\\AlviLio", true);
            if (regist != null)
            {
                object obj = regist.GetValue("Path");
                if (obj != null && (string)obj != string.Empty)
                {
                    // DesignMan.exe is expected directly inside the folder stored in the
                    // registry's Path value.
                    productPath = Path.Combine(regist.GetValue("Path").ToString(), "DesignMan.exe");
                }
            }
            if (!File.Exists(productPath))
            {
                MessageBox.Show("自定义文件丢失，无法加载用户界面。请确认下列文件存在：\n\n" + productPath, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Process.Start(productPath);
        }

        [CommandMethod("StartWork", CommandFlags.Session)]
        public void StartWork()
        {
            System.Diagnostics.Process.Start(ServerArgs.GetWorkUrl());
        }

        [CommandMethod("StartWF", CommandFlags.Session)]
        public void StartWorkflow()
        {
            // The URL comes from ServerArgs.GeWorkflowUrl and is opened by the shell's default
            // handler.
            System.Diagnostics.Process.Start(ServerArgs.GeWorkflowUrl());
        }


        [CommandMethod("StartWFAI", CommandFlags.Session)]
        public void StartWorkflowAI()
        {
            System.Diagnostics.Process.Start(WorkflowHelper.Instance.HttpInternetWorkflowServer4Institute);
        }

        [CommandMethod("ShowFrame", CommandFlags.Session)]
        public void ShowFrame()
        {
            if (!LoginAndCheckPower(ServerArgs.SydaNor.云设计))
            {
                return;
            }
            if (PauseFeatures())
            {
                return;
            }
            // The palette is built only on the first call; every later call just toggles its
            // visibility.
            if (CommonArgs.psShowFrame == null)
            {
                CommonArgs.showFrame = new ShowFrame();
                PaletteSet ps = new PaletteSet("项目查看");
                ps.Add("项目查看", CommonArgs.showFrame);
                CommonArgs.psShowFrame = ps;
                // The saved folder is used only if it still exists; otherwise the palette falls
                // back to the user's Documents folder.
                string path = ReadIniValue("项目查看", "路径", "");
                if (path != "" && Directory.Exists(path))
                {
                    CommonArgs.showFrame.tbDir.Text = path;
                }
                else
                {
                    CommonArgs.showFrame.tbDir.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                }
                CommonArgs.showFrame.GetFolders();
                // Removing the handler before adding it keeps at most one BeginQuit subscription
                // from this path.
                Application.BeginQuit -= AcadApp_BeginQuit;
                Application.BeginQuit += AcadApp_BeginQuit;
                CommonArgs.psShowFrame.Visible = true;
                CommonArgs.psShowFrame.Dock = DockSides.Top;

            }
            else
            {
                CommonArgs.psShowFrame.Visible = !CommonArgs.psShowFrame.Visible;
            }
        }

        public void AcadApp_BeginQuit(object sender, EventArgs e)
        {
            // Saves the palette's current folder so that the next ShowFrame's ReadIniValue can
            // restore it.
            WriteIniValue("项目查看", "路径", CommonArgs.showFrame.tbDir.Text);
        }

        [CommandMethod("AddFrame", CommandFlags.Session)]
        public void AddFrame()
        {
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                if (!LoginAndCheckPower(ServerArgs.SydaNor.云设计))
                {
                    return;
                }
                Application.ShowModalDialog(new Frame.AddFrame());
                // The frame temp folder is cleared after the modal dialog closes, whatever the
                // dialog did.
                Cmds.DeleteTempFolder(ServerArgs.frameTempFolder);
            }

        }

        [CommandMethod("AddCoverA1", CommandFlags.Session)]
        public void AddCoverA1()//快速为封面添加A1服务器图框
        {
            // The pause check comes before any drawing access; login is checked later, inside the
            // transaction.
            if (PauseFeatures())
            {
                return;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;
            using (doc.LockDocument())
            {
                using (Transaction T = db.TransactionManager.StartTransaction())
                {
                    // If login fails, the transaction is still committed, but nothing has been
                    // changed.
                    if (LoginAndCheckPower(ServerArgs.SydaNor.云设计))
                    {
                        try
                        {
                            // The cover frame's 图纸名称 attribute is preset to 封面 so the cover does
                            // not need a separate title pass.
                            Dictionary<string, string> FrameAttributes = new Dictionary<string, string>()
                            {
                                {"图纸名称","封面" }
                            };
                            // Scale3d(100) applies a uniform factor of 100 on all three axes.
                            CommonTools.ImportAndAddFrame(db, FrameArgs.blockCoverA1, new Scale3d(100), 0, FrameAttributes, true);//2017.11.20改变图框大小为100%，实际A1/A2/A3图框没有更改毋
                        }
                        catch
                        {
                            // Any exception from the import is reported as a missing block file.
                            ed.WriteMessage("\n找不到图块文件，导入失败。");
                        }
                        Cmds.DeleteTempFolder(ServerArgs.frameTempFolder);
                    }
                    T.Commit();
                }
            }
        }

        [CommandMethod("AddCatalog", CommandFlags.Session)]
        public void AddCatalog()
        {
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                if (!LoginAndCheckPower(ServerArgs.SydaNor.云设计))
                {
                    return;
                }
                // An odd DBMOD means the drawing database is modified. For example, 5 % 2 = 1
                // gives the prompt. Any answer other than No (Yes or Cancel) ends the command.
                if (Convert.ToInt16(Application.GetSystemVariable("DBMOD")) % 2 == 1)//判断modify
                {
                    if (MessageBox.Show("当前文件已修改，是否退出程序，先进行保存？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)
                        != DialogResult.No)
                    {
                        return;
                    }
                }



                Application.ShowModalDialog(new Frame.AddCatalog());
                Cmds.DeleteTempFolder(ServerArgs.frameTempFolder);
            }
        }

        [CommandMethod("BlockAttInput", CommandFlags.Session)]
        public void BlockAttInput()
        {
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                // No login check is made here, unlike the neighbouring frame commands.
                Application.ShowModalDialog(new BlockAttInput());
            }
        }

        [CommandMethod("SetTitle", CommandFlags.Session)]
        public void SetTitle()
        {
            // Login and permission are checked before any drawing access.
            if (!LoginAndCheckPower(ServerArgs.SydaNor.云设计))
            {
                return;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            using (doc.LockDocument())
            {
                using (Transaction T = db.TransactionManager.StartTransaction())
                {
                    // Returning while still inside the transaction without Commit lets disposal
                    // end it; nothing has been written at that point.
                    List<BlockReference> frames = LinqToCAD.GetBlockRefsInCurrentSpace(db, FrameArgs.GetAllFrameNames());
                    if (frames.Count() == 0)
                    {
                        MessageBox.Show("当前空间没有图框。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    Editor editor = doc.Editor;
                    PromptKeywordOptions pko = new PromptKeywordOptions("选择范围");
                    pko.Keywords.Add("全部", "A", "全部(A)");
                    pko.Keywords.Add("部分", "S", "部分(S)");
                    pko.Keywords.Default = "部分";
                    // Escape or any other non-OK status ends the command; Enter takes the default,
                    // 部分.
                    PromptResult pr = editor.GetKeywords(pko);
                    if (pr.Status != PromptStatus.OK)
                        return;

                    List<BlockReference> dimtitles = new List<BlockReference>();

                    if (pr.StringResult == "全部")
                    {
                        // The later OrderByDescending becomes the primary key. Because LINQ
                        // sorting is stable, the result is X descending, and within equal X it is
                        // Y ascending. That order sets the order of names inside each frame.
                        dimtitles = LinqToCAD.GetBlockRefsInCurrentSpace(db, new string[] { FrameArgs.blockTitle, FrameArgs.blockTitle_Small })
                                                      .OrderBy(d => d.Position.Y).OrderByDescending(d => d.Position.X).ToList();
                    }
                    else
                    {
                        // 部分 mode lets the user pick the title blocks, limited to the two title
                        // block names.
                        dimtitles = LinqToCAD.GetSelectionOfBlockRefs(db, "选择图名", new string[] { FrameArgs.blockTitle, FrameArgs.blockTitle_Small });
                    }

                    if (dimtitles.Count() == 0)
                    {
                        if (pr.StringResult == "全部")
                        {
                            MessageBox.Show("当前空间没有图名。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("未选中图名。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return;
                    }
                    //pt1由于包含了关联旋转的图纸，比较麻烦。
                    List<BlockReference> frames1 = frames.Where(d => FrameArgs.listFrame.Contains(d.GetBlockName())).ToList();
                    // Frames whose name is in listFrame get titles gathered from inside them;
                    // every other frame only gets a default name below, and only when its name is
                    // empty.
                    List<BlockReference> frames2 = frames.Where(d => !FrameArgs.listFrame.Contains(d.GetBlockName())).ToList();

                    foreach (BlockReference frame in frames1)
                    {
                        List<BlockReference> checkTitles = new List<BlockReference>();
                        foreach (BlockReference text in dimtitles)
                        {
                            Point3d pt = text.Position;
                            // The frame's bounding box is compared with strict inequalities, so a
                            // title inserted exactly on a frame edge is not counted as inside.
                            Point3d frameMin = frame.GeometricExtents.MinPoint;
                            Point3d frameMax = frame.GeometricExtents.MaxPoint;
                            if (pt.X > frameMin.X && pt.Y > frameMin.Y && pt.X < frameMax.X && pt.Y < frameMax.Y)
                            {
                                checkTitles.Add(text);
                            }
                        }
                        if (checkTitles.Count != 0)
                        {
                            // Up to four titles are stacked on separate lines; five or more are
                            // joined on one line with 、. For example, titles A, B, C give
                            // "\nA\nB\nC", which becomes "A\nB\nC".
                            string blankChar = (checkTitles.Count > 4 ? "、" : "\n");
                            string andTitle = null;
                            foreach (BlockReference title in checkTitles)
                            {
                                andTitle += blankChar + title.ObjectId.GetAttributeInBlockReference("图名");
                            }
                            // Both separators are one character long, so dropping the first
                            // character removes exactly the leading separator.
                            andTitle = andTitle.Substring(1);
                            frame.ObjectId.UpdateAttributesInBlock("图纸名称", andTitle);
                            //自动调整宽度，只支持左右一排的标题
                            if (blankChar == "\n")
                            {
                                // Width is adjusted only for the stacked, line-separated layout.
                                FrameTools.AdjustAttWidth(frame, "图纸名称", andTitle);
                            }

                        }

                    }
                    // flag records whether the user has already agreed, so the question is asked
                    // at most once per run.
                    bool flag = false;
                    foreach (BlockReference frame in frames2)
                    {
                        // Only frames with an empty 图纸名称 are touched; frames that already have a
                        // name are left as they are.
                        if (frame.ObjectId.GetAttributeInBlockReference("图纸名称") == string.Empty)
                        {
                            if (!flag)
                            {
                                DialogResult answer = MessageBox.Show("部分非常规图框（如封面、目录、修改通知单等）当前图名为空，是否以默认名称命名？\n" +
                                        "注意：部分图框不显示图名，但打印时不可缺少图名。也可以双击图框，直接修改图纸名称。",
                                        "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                // No breaks out of the loop, leaving the rest of the frames
                                // unchanged; Yes fills this frame and all later empty ones without
                                // asking again.
                                if (answer == DialogResult.Yes)
                                {
                                    flag = true;
                                }
                                else break;
                            }
                            if (flag)
                            {
                                // The indexer needs an entry in dicDefaultFrameTitle for this
                                // block name; a missing key throws before the Commit below runs.
                                frame.ObjectId.UpdateAttributesInBlock("图纸名称", FrameArgs.dicDefaultFrameTitle[frame.GetBlockName()]);
                            }
                        }
                    }
                    // One commit covers the attribute updates from both frame groups.
                    T.Commit();
                }
            }
        }
        #endregion
    }
}
