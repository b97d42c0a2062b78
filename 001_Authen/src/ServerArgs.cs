/*
 * Keeps the client's process-wide settings: server addresses, temp folders, registry keys and the
 * SQL connection choice. It works out which program files on disk are older than the records the
 * server lists, writes them to an XML list and starts an external updater to fetch them. It wraps
 * a REST client for JSON GET/POST/PUT/PATCH/DELETE calls. Most calls build their URLs from the
 * endpoint paths in Cmds.root and send the token of Cmds.loginUser, so a login (or
 * Login4Anonymous, which fills Cmds.root itself) has to come first. Nested manager classes use the
 * same helpers for rooms, styles, entities, projects and gateways. Shared state lives in static
 * fields such as isGeneral and connectSqlMethod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using Newtonsoft.Json;
using Authen.V2;
using Authen.V3;
using Authen.RESTAPI;
using System.Xml.Linq;
using System.Reflection;
using System.Net.Http;
using System.Web;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Data.SqlClient;

namespace Authen
{
    /// <summary>
    /// Everything here is static, nested classes included, so every field is shared by the whole
    /// process and a change made by one caller is seen by all later ones.
    /// </summary>
    public class ServerArgs
    {
        /// <summary>
        /// Read only by GetCompany, which builds its single Company record from these two values.
        /// </summary>
        public static string companyKey = "YOUR_COMPANY_KEY";
        public static string companyName = "示例甲方单位";

        /// <summary>
        /// GetWorkServerUrl returns the intranet address for WorkServerMethod.Intranet and the test
        /// address for Test and for any value outside the enum.
        /// </summary>
        public static string httpIntranetWorkServer = "http://192.168.41.233/api/";
        public static string httpTestWorkServer = "https://workbi.example/api/";

        /// <summary>
        /// Maps a display label to a work-server mode; with its single entry only the Internet mode
        /// can be picked through it.
        /// </summary>
        public static Dictionary<string, WorkServerMethod> dicConnectWork = new Dictionary<string, WorkServerMethod>()
        {
            {"互联网", WorkServerMethod.Internet},
        };

        /// <summary>
        /// Maps a display label to a number of days for remembering the password; its single entry
        /// maps to 0.
        /// </summary>
        public static Dictionary<string, int> dicPwdRememberDay = new Dictionary<string, int>()
        {
                {"不记住", 0},
        };

        /// <summary>
        /// Maps a major.minor release string to a year, for example "19.1" gives 2014. Reading an
        /// unlisted key through the indexer throws KeyNotFoundException, so lookups of other
        /// releases need TryGetValue or ContainsKey.
        /// </summary>
        public static Dictionary<string, int> dicCADVersion = new Dictionary<string, int>()
        {
            {"18.0",2010},
            {"18.1",2011},
            {"18.2",2012},
            {"19.0",2013},
            {"19.1",2014},
            {"20.0",2015},
            {"20.1",2016},
            {"21.0",2017},
            {"22.0",2018},
            {"23.0",2019},
            {"23.1",2020},

        };

        public static string versionName = "XY_JJMF";
        public static string cuiFile = "WelvaRia.cuix";
        /// <summary>
        /// Static field initializers run in textual order, so tempFolder has to stay above the
        /// folders combined from it; moved below them, it would still be null when Path.Combine
        /// reads it and the type initializer would throw. These fields only build paths and create
        /// no directories, unlike the gatewayTempFolder and libraryTempFolder properties.
        /// </summary>
        public static string tempFolder = Path.Combine(Path.GetTempPath(), "brirera_temp");
        public static string stampTempFolder = Path.Combine(tempFolder, "Stamp");
        public static string esignTempFolder = Path.Combine(tempFolder, "Esign");
        public static string frameTempFolder = Path.Combine(tempFolder, "Frame");
        public static string doorTempFolder = Path.Combine(tempFolder, "Door");
        public static string cvtf = Path.Combine(tempFolder, "CutawayView");

        /// <summary>
        /// Both start empty and nothing in this class assigns them.
        /// </summary>
        public static string userAccount = "";
        public static string userPwd = "";

        /// <summary>
        /// Read by GetApiRoot, GetWorkUrl, Login and Login4DesiginMan to choose the work-server
        /// address through GetWorkServerUrl.
        /// </summary>
        public static WorkServerMethod connectWorkMethod = WorkServerMethod.Internet;

        public static string taoguanTempFolder = Path.Combine(tempFolder, "TaoGuan");
        /// <summary>
        /// Sits directly under the system temp path rather than under tempFolder; it holds
        /// downloaded updater files and the update XML written by SetUpdateXml.
        /// </summary>
        public static string updateTempFolder = Path.Combine(Path.GetTempPath(), "SolviVio");

        /// <summary>
        /// Combined from frameTempFolder, so it must stay below that field for the same
        /// initialization-order reason.
        /// </summary>
        public static string folderPartnerLogo = Path.Combine(frameTempFolder, "PartnerLogo");

        /// <summary>
        /// Gives a tool label for seven SydaNor values; the other enum members have no entry here,
        /// so the indexer throws for them. The same seven labels make up the Tools list that
        /// GetCompany returns.
        /// </summary>
        public static Dictionary<SydaNor, string> dicUserPower = new Dictionary<SydaNor, string>()
            {
                {SydaNor.Frame, "图框工具"},
                {SydaNor.Door, "门窗工具"},
                {SydaNor.Library, "图库工具"},
                {SydaNor.Taoguan, "套管工具"},
                {SydaNor.Gateway, "方案工具"},
                {SydaNor.Shigongtu, "施工图工具"},
                {SydaNor.Poulimian, "剖立面工具"},
            };

        /// <summary>
        /// Parses the Comment field of a Program record: group a is T or G, group b is A or H, and
        /// group c is a folder name without / : * ? " &lt; &gt; | or comma, anchored on both ends.
        /// For example "G_A_Plugins" gives a=G, b=A, c=Plugins. Group c may be empty, and on a
        /// failed match every group's Value is empty, so the file then resolves to the base
        /// directory itself.
        /// </summary>
        public static string pattern = @"^(?<a>[TG])_(?<b>[AH])_(?<c>[^\/:*\?\""\<>|,]*)$";

        /// <summary>
        /// Combined with the server address from GetSqlFileUrl in Builder, which gives SQL Server
        /// authentication with this fixed user rather than Windows login.
        /// </summary>
        private const string SqlServerInitialCatalog = "FrameDB";
        private const string SqlServerUserID = "FrameDB_Manager";
        private const string SqlServerPassword = "YOUR_SQL_PASSWORD";

        /// <summary>
        /// When InternetSqlFile is empty, GetSqlFileUrl asks the configuration for the Internet
        /// server instead; IntranetSqlFile is returned as it stands, even when empty.
        /// </summary>
        public static string InternetSqlFile = "";
        public static string IntranetSqlFile = "";

        public static string LANMEREX_WORK_FTP_URL = "";
        public static string LANMEREX_WORK_FTP_LOGIN = "";
        public static string LANMEREX_WORK_FTP_PWD = "";

        /// <summary>
        /// Starts as Intranet. GetConnectionString overwrites it from the registry, and SetConnect
        /// flips it to the other mode when a test connection fails.
        /// </summary>
        public static SqlServerMethod connectSqlMethod = SqlServerMethod.Intranet;

        /// <summary>
        /// SetConnect switches between exactly these two members, so a third member would need its
        /// own branch there.
        /// </summary>
        public enum SqlServerMethod
        {
            Internet,
            Intranet
        }

        public enum WorkServerMethod
        {
            Internet,
            Intranet,
            Test,
        }

        /// <summary>
        /// Members without an explicit value are numbered in declaration order from zero, so
        /// inserting one in the middle shifts the values of all later members. The last three reuse
        /// the values of Taoguan, Door and Poulimian, so ToString on such a value may return either
        /// name, and Enum.Parse accepts both names.
        /// </summary>
        public enum SydaNor
        {
            Frame,
            Door,
            Library,
            Gateway,
            Shigongtu,
            Taoguan,
            Poulimian,
            None,
            云设计,
            普通管理员,
            电气,
            AEdit,
            AddFrame,
            AutoCreateTable,
            CAD_剖立面,
            DoorPara,
            FjTool,
            PlaneIntercept,
            XYLongTerm,
            cadFrame,
            isTaoguan,
            powerEditIan,
            一框两门,
            剖切立面,
            土建通风风管,
            绘图员,
            套管工具 = Taoguan,
            门窗 = Door,
            CVMANAGE = Poulimian
        }

        /// <summary>
        /// True selects the stable channel (letter G in the Comment pattern) and false the test
        /// channel (letter T). GetVersionType loads it from the registry before each update check.
        /// </summary>
        public static bool isGeneral = true;
        /// <summary>
        /// Set by CheckUpdate and CheckUpdate1 to say whether at least one program file on disk
        /// differs from the server's latest record.
        /// </summary>
        public static bool needUpdate = false;

        /// <summary>
        /// Returns the programs whose local file is missing or out of date. On the stable channel
        /// any version difference counts, so a server version lower than the local one is also
        /// queued. On the test channel only a higher server version counts. Non-assembly files
        /// compare a server date with the local last-write time. Each returned Program gets its
        /// local target path in File, which SetUpdateXml writes out.
        /// </summary>
        public static List<Program> GetNeedUpdate()
        {
            // Loads the channel from the registry first so that the filtering below uses the
            // user's current choice rather than the default.
            ServerArgs.GetVersionType(false);

            List<Program> needUpdatePrograms = new List<Program>();

            List<Program> programs = GetVersionTypePrograms(isGeneral);

            foreach (Program p in programs)
            {

                // Each record is checked in its own try block: a version string that does not
                // parse, or a .dll that is not a managed assembly, drops only that record and the
                // loop goes on.
                try
                {
                    GroupCollection gc = Regex.Match(p.Comment, pattern).Groups;
                    string folder = gc["c"].Value;

                    // Removes every "net35\" from the working directory, so "C:\Tool\net35\bin"
                    // becomes "C:\Tool\bin", and then appends the folder taken from the Comment.
                    string filePath = Path.Combine(Directory.GetCurrentDirectory().Replace("net35\\", ""), folder);
                    string file = Path.Combine(filePath, p.Title);
                    if (File.Exists(file))
                    {
                        if (p.Title.EndsWith(".dll") || p.Title.EndsWith(".exe"))
                        {
                            // Version's constructor throws on text that is not a version, and
                            // GetAssemblyName throws on a file that is not a managed assembly;
                            // both land in the empty catch below.
                            Version serverVsersion = new Version(p.Version);
                            Version localVersion = AssemblyName.GetAssemblyName(file).Version;

                            if (isGeneral)
                            {
                                if (serverVsersion.Equals(localVersion))
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                if (serverVsersion.CompareTo(localVersion) <= 0)
                                {
                                    continue;
                                }
                            }


                        }
                        else
                        {
                            // For non-assembly files the Version field carries a date, parsed with
                            // the current culture; the file is queued only when that date is later
                            // than the local last-write time.
                            DateTime serverDataTime = Convert.ToDateTime(p.Version);
                            DateTime localDataTime = new FileInfo(file).LastWriteTime;
                            if (serverDataTime.CompareTo(localDataTime) <= 0)
                            {
                                continue;
                            }
                        }

                    }

                    // Reached when the file is missing or judged stale; the path stored here
                    // becomes the FilePath element of the update XML.
                    p.File = file;
                    needUpdatePrograms.Add(p);
                }
                catch { }
            }



            return needUpdatePrograms;
        }


        /// <summary>
        /// Does nothing for an empty list. Otherwise it writes the XML list before launching the
        /// updater, so the list is already on disk when the updater starts, and it does not wait
        /// for the process to end.
        /// </summary>
        public static void StartUpdate(List<Program> needUpdatePrograms, string args)
        {
            if (needUpdatePrograms.Count > 0)
            {
                SetUpdateXml(needUpdatePrograms);
                // Looks for the updater in the working directory itself, without the "net35\"
                // stripping used when the file paths are resolved.
                string updateExeFile = Path.Combine(Directory.GetCurrentDirectory(), "AutoUpdate.exe");
                if (File.Exists(updateExeFile))
                {
                    Process.Start(updateExeFile, args);
                }
                else
                {
                    MessageBox.Show("缺少自动更新程序\n\n" + updateExeFile, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opening this key in a static initializer creates HKCU\Software\AlviLio\User, with write
        /// access, as soon as the class is first used. GetVersionType and GetConnectionString rely
        /// on that key already existing when they open it by path.
        /// </summary>
        public static RegistryKey keyUser = Registry.CurrentUser.CreateSubKey(@"Software\AlviLio\User");

        public static string copyright = "版权所有©示例软件开发商";

        public static string iniFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"示例软件\AlviLio.ini");

        /// <summary>
        /// Written by SetUpdateXml each time StartUpdate runs; the file is overwritten, not merged.
        /// </summary>
        public static string updateXml = Path.Combine(updateTempFolder, "SolviVio.xml");

        /// <summary>
        /// Reads the Type value under Software\AlviLio\User\Update. "Test" selects the test channel
        /// and "General" the stable one; any other text leaves isGeneral as it was, and a missing
        /// value is created from the current isGeneral. With change set, it asks the user whether
        /// to switch channels.
        /// </summary>
        public static void GetVersionType(bool change)
        {
            // OpenSubKey returns null for a missing key; the key exists here because the keyUser
            // initializer creates it before any static method of this class runs.
            RegistryKey keyApp = Registry.CurrentUser.OpenSubKey(@"Software\AlviLio", true);
            // CreateSubKey opens the key if it already exists, so these two calls work on both
            // first and later runs.
            keyApp = keyApp.CreateSubKey("User");

            keyApp = keyApp.CreateSubKey("Update");

            object a = keyApp.GetValue("Type");
            if (a != null)
            {
                if (a.ToString() == "Test")
                {
                    isGeneral = false;
                }
                else if (a.ToString() == "General")
                {
                    isGeneral = true;
                }
            }
            else if (isGeneral)
            {
                keyApp.SetValue("Type", "General");
            }
            else
            {
                keyApp.SetValue("Type", "Test");
            }

            // Only an explicit Yes switches; No and Cancel leave both the registry and isGeneral
            // untouched.
            if (change)
            {

                string name1 = isGeneral ? "稳定版" : "测试版";
                string name2 = isGeneral ? "测试版" : "稳定版";

                if (MessageBox.Show(
                                string.Format("当前是 {0} 版示例软件 ，是否切换 {1} 版？", name1, name2),
                                "切换版本",
                                MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Question)
                      == System.Windows.Forms.DialogResult.Yes)
                {
                    if (isGeneral)
                    {
                        keyApp.SetValue("Type", "Test");
                    }
                    else
                    {
                        keyApp.SetValue("Type", "General");
                    }
                    // Flipped after the registry write so the stored value and the in-memory flag
                    // agree; the next GetVersionType reads the new value back.
                    isGeneral = !isGeneral;
                }
            }
        }

        /// <summary>
        /// Order matters here: the channel is read first, then the updater program itself is
        /// refreshed, then needUpdate is computed from the channel's latest records. An exception
        /// anywhere leaves needUpdate at its previous value.
        /// </summary>
        public static void CheckUpdate()
        {
            try
            {
                ServerArgs.GetVersionType(false);

                ServerArgs.GetAutoUpdate();

                ServerArgs.needUpdate = ServerArgs.UpdateProgramFiles(ServerArgs.GetVersionTypePrograms(isGeneral));
            }
            catch { }
        }

        /// <summary>
        /// Same check as CheckUpdate, without refreshing the updater. It resolves files against the
        /// executing assembly's folder through UpdateProgramFiles1 and resets needUpdate to false
        /// when anything throws.
        /// </summary>
        public static void CheckUpdate1()
        {
            try
            {
                ServerArgs.GetVersionType(false);

                ServerArgs.needUpdate = ServerArgs.UpdateProgramFiles1(ServerArgs.GetVersionTypePrograms(isGeneral));
            }
            catch
            {
                needUpdate = false;
            }
        }

        /// <summary>
        /// Takes the highest-versioned AutoUpdate.exe record from all records, whatever channel
        /// letter its Comment carries. A missing local copy is always downloaded. An existing one
        /// is replaced only when the server version is higher. Each version string is parsed during
        /// sorting, so one bad string aborts the whole refresh silently through the catch.
        /// </summary>
        public static void GetAutoUpdate()
        {
            try
            {
                Program autoUpdateProgram = GetPrograms()
                    .Where(d => d.Title == "AutoUpdate.exe")
                    .OrderByDescending(d => new Version(d.Version))
                    .FirstOrDefault();
                if (autoUpdateProgram != null)
                {
                    //覆盖升级程序
                    string folder = Regex.Match(autoUpdateProgram.Comment, pattern).Groups["c"].Value;
                    string file = Path.Combine(Path.Combine(Directory.GetCurrentDirectory().Replace("net35\\", ""), folder), autoUpdateProgram.Title);

                    if (File.Exists(file))
                    {
                        Version serverVsersion = new Version(autoUpdateProgram.Version);
                        Version localVersion = AssemblyName.GetAssemblyName(file).Version;

                        string fileName;
                        // The download runs only when the version check passes, because && stops
                        // evaluating after a false left side.
                        if (serverVsersion.CompareTo(localVersion) > 0 && DownLoadUpdateProgram(autoUpdateProgram, out fileName))
                        {
                            // The file goes to a temp name first and is then copied over the
                            // target with overwrite enabled, so a failed download leaves the
                            // existing updater in place.
                            File.Copy(fileName, file, true);
                        }
                    }
                    else
                    {

                        string fileName;
                        if (DownLoadUpdateProgram(autoUpdateProgram, out fileName))
                        {
                            File.Copy(fileName, file, true);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks the server for the file's download address at ProgramsPath + Uuid + "/url/" (the
        /// reply is a JSON string) and downloads to a fresh name inside updateTempFolder.
        /// Path.GetTempFileName creates an empty file in the system temp folder, and only its name
        /// is reused here. It returns the result of RESTClient.DownLoadFile.
        /// </summary>
        private static bool DownLoadUpdateProgram(Program updateProgram, out string fileName)
        {
            string url = GetFileUrl(Cmds.root.ProgramsPath + updateProgram.Uuid + "/url/");
            fileName = Path.Combine(updateTempFolder, Path.GetFileName(Path.GetTempFileName()));

            if (!Directory.Exists(updateTempFolder))
            {
                // Created before the download because the target file lives inside this folder.
                Directory.CreateDirectory(updateTempFolder);
            }

            return RESTClient.DownLoadFile(url, fileName);
        }

        /// <summary>
        /// Applies the same stale-file rules as GetNeedUpdate, but returns true at the first
        /// missing or stale file and false for an empty list. There is no try here, so a bad
        /// version or date string throws to the caller, where CheckUpdate catches it.
        /// </summary>
        private static bool UpdateProgramFiles(List<Program> programs)
        {
            foreach (Program p in programs)
            {
                GroupCollection gc = Regex.Match(p.Comment, pattern).Groups;
                string folder = gc["c"].Value;

                string filePath = Path.Combine(Directory.GetCurrentDirectory().Replace("net35\\", ""), folder);
                string file = Path.Combine(filePath, p.Title);
                if (File.Exists(file))
                {
                    if (p.Title.EndsWith(".dll") || p.Title.EndsWith(".exe"))
                    {
                        Version serverVsersion = new Version(p.Version);
                        Version localVersion = AssemblyName.GetAssemblyName(file).Version;

                        if (isGeneral)
                        {
                            if (!serverVsersion.Equals(localVersion))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            if (serverVsersion.CompareTo(localVersion) > 0)
                            {
                                return true;
                            }
                        }


                    }
                    else
                    {
                        DateTime serverDataTime = Convert.ToDateTime(p.Version);
                        DateTime localDataTime = new FileInfo(file).LastWriteTime;
                        if (serverDataTime.CompareTo(localDataTime) > 0)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }

            }

            return false;
        }

        /// <summary>
        /// Identical to UpdateProgramFiles except for the base folder, which comes from the
        /// location of the executing assembly instead of the working directory.
        /// </summary>
        private static bool UpdateProgramFiles1(List<Program> programs)
        {
            foreach (Program p in programs)
            {
                GroupCollection gc = Regex.Match(p.Comment, pattern).Groups;
                string folder = gc["c"].Value;

                // The separator is appended before the replace, so an assembly in "C:\Tool\net35\"
                // maps to "C:\Tool\" and the Comment folder is combined from there.
                string filePath = Path.Combine((Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar).Replace("net35\\", ""), folder);
                string file = Path.Combine(filePath, p.Title);

                if (File.Exists(file))
                {
                    if (p.Title.EndsWith(".dll") || p.Title.EndsWith(".exe"))
                    {
                        Version serverVsersion = new Version(p.Version);
                        Version localVersion = AssemblyName.GetAssemblyName(file).Version;

                        if (isGeneral)
                        {
                            if (!serverVsersion.Equals(localVersion))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            if (serverVsersion.CompareTo(localVersion) > 0)
                            {
                                return true;
                            }
                        }


                    }
                    else
                    {
                        DateTime serverDataTime = Convert.ToDateTime(p.Version);
                        DateTime localDataTime = new FileInfo(file).LastWriteTime;
                        if (serverDataTime.CompareTo(localDataTime) > 0)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }

            }

            return false;
        }
        /// <summary>
        /// Writes one child element under the root per program, named after its Title, with
        /// Version, a CheckDate in the local culture's format, the FilePath set by GetNeedUpdate
        /// and a download Url. The Url costs one server request per program. XElement throws
        /// XmlException for a Title that is not a valid XML name, for example one with a space or a
        /// leading digit.
        /// </summary>
        private static void SetUpdateXml(List<Program> programs)
        {
            XDocument xd = new XDocument(new XElement("AlviLio"));
            XElement vn = xd.Element("AlviLio");

            foreach (Program p in programs)
            {
                string url = GetFileUrl(Cmds.root.ProgramsPath + p.Uuid + "/url/");

                XElement program =
                    new XElement(p.Title,
                        new XAttribute("Version", p.Version),
                        new XAttribute("CheckDate", DateTime.Now.ToString()),
                        new XElement("FilePath", p.File),
                        new XElement("Url", url)
                    );

                vn.Add(program);

            }

            // Creates the update folder before saving, because XDocument.Save does not create
            // missing directories.
            string path = Path.GetDirectoryName(updateXml);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            xd.Save(updateXml);
        }

        public static List<Program> GetVersionTypePrograms(bool isGeneral)
        {
            var xx = GetPrograms()
                .Where(d => d.Title != "AutoUpdate.exe")
                .Where(d => Regex.Match(d.Comment, pattern).Groups["b"].Value == "A")
                .Where(d => Regex.Match(d.Comment, pattern).Groups["a"].Value == (isGeneral ? "G" : "T"))
                .GroupBy(d => d.Title);

            List<Program> needUpdatePrograms = new List<Program>();
            foreach (var g in xx)
            {
                // The suffix checks have no dot and are case-sensitive, so a title ending in "DLL"
                // is ordered by date instead.
                if (g.Key.EndsWith("dll") || g.Key.EndsWith("exe") || g.Key.EndsWith("msi"))
                {

                    needUpdatePrograms.Add(
                        g.OrderByDescending(d => new Version(d.Version))
                        .FirstOrDefault()
                    );

                }
                else
                {
                    // A date that does not parse drops only that title's group. A bad version
                    // string in an assembly group throws out of the whole method.
                    try
                    {
                        needUpdatePrograms.Add(g.OrderByDescending(d => Convert.ToDateTime(d.Version))
                            .FirstOrDefault());
                    }
                    catch
                    {

                    }
                }
            }


            return needUpdatePrograms;
        }

        /// <summary>
        /// Despite its name it returns the process id, so libraryTempFolder is unique per process
        /// rather than per thread.
        /// </summary>
        public static string CurrentThreadID
        {
            get
            {
                return Process.GetCurrentProcess().Id.ToString();
            }
        }

        /// <summary>
        /// Creates the folder on each access when it is missing, so callers can write into the
        /// returned path directly.
        /// </summary>
        public static string gatewayTempFolder
        {
            get
            {
                string path = Path.Combine(tempFolder, "Gateway");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string libraryTempFolder
        {
            get
            {
                // The process id suffix gives each running process its own folder, for example
                // Library4312 for process 4312.
                string path = Path.Combine(tempFolder, ("Library" + CurrentThreadID));
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        private static List<string> gatewayUnits = null;

        /// <summary>
        /// Built on first access and then cached; every caller gets the same list instance, so a
        /// change made by one caller is seen by all later ones. Its seven labels are the same keys
        /// that KoubuStyle uses.
        /// </summary>
        public static List<string> GatewayKoubu
        {
            get
            {
                if (gatewayUnits == null)
                {
                    gatewayUnits = new List<string>();
                    gatewayUnits.Add("战排");
                    gatewayUnits.Add("战进");
                    gatewayUnits.Add("次要口");
                    gatewayUnits.Add("电站");
                    gatewayUnits.Add("楼梯");
                    gatewayUnits.Add("平排");
                    gatewayUnits.Add("平进");
                }
                return gatewayUnits;
            }
        }

        private static Dictionary<string, string> koubuStyle = null;
        /// <summary>
        /// Maps each label from GatewayKoubu to a one-letter code, for example 楼梯 gives L; it is
        /// cached the same way, and an unknown label throws on the indexer.
        /// </summary>
        public static Dictionary<string, string> KoubuStyle
        {
            get
            {
                if (koubuStyle == null)
                {
                    koubuStyle = new Dictionary<string, string>();
                    koubuStyle.Add("战排", "A");
                    koubuStyle.Add("战进", "B");
                    koubuStyle.Add("次要口", "C");
                    koubuStyle.Add("电站", "D");
                    koubuStyle.Add("楼梯", "L");
                    koubuStyle.Add("平排", "P");
                    koubuStyle.Add("平进", "J");
                }
                return koubuStyle;
            }
        }

        /// <summary>
        /// Recomputed on every read from the configured domain, so a domain D gives D/api/; the
        /// domain is expected to have no trailing slash.
        /// </summary>
        public static string httpInternetWorkServer
        {
            get
            {
                return XYConfigurationManager.Instance.GetDomain() + "/api/";
            }
        }

        /// <summary>
        /// Both Test and any unlisted value fall back to the test address, so a value cast from an
        /// out-of-range number still gets a URL.
        /// </summary>
        public static string GetWorkServerUrl(WorkServerMethod method)
        {
            switch (method)
            {
                case WorkServerMethod.Internet:
                    return ServerArgs.httpInternetWorkServer;

                case WorkServerMethod.Intranet:
                    return ServerArgs.httpIntranetWorkServer;

                case WorkServerMethod.Test:
                    return ServerArgs.httpTestWorkServer;

                default:
                    return ServerArgs.httpTestWorkServer;

            }
        }

        public static string GetWorkServerUrlAnonymous()
        {
            return "https://workbi.example/";
        }

        /// <summary>
        /// Base for every endpoint path that Login4Anonymous assigns; it ends with a slash so that
        /// "api/..." can be appended directly.
        /// </summary>
        public static string GetWorkServerUrlAnonymousBoxLayout()
        {
            return XYConfigurationManager.Instance.GetDomain() + "/";
        }

        /// <summary>
        /// Returns an empty string, so the download URLs prefixed with it are used exactly as the
        /// server returns them.
        /// </summary>
        public static string WorkServerWitkoutSplash()
        {
            return "";
        }

        /// <summary>
        /// Internet uses InternetSqlFile unless it is empty, in which case the configured SQL
        /// server is used; Intranet returns IntranetSqlFile even when empty. The default branch
        /// returns InternetSqlFile without that fallback.
        /// </summary>
        public static string GetSqlFileUrl(SqlServerMethod sqlServerMethod)
        {
            switch (sqlServerMethod)
            {
                case SqlServerMethod.Internet:
                    return InternetSqlFile == "" ? XYConfigurationManager.Instance.GetSqlServer() : InternetSqlFile;
                case SqlServerMethod.Intranet:
                    return IntranetSqlFile;
                default:
                    return InternetSqlFile;
            }
        }

        private static SqlConnectionStringBuilder Builder(SqlServerMethod sqlServerMethod)
        {
            return new SqlConnectionStringBuilder()
            {
                DataSource = GetSqlFileUrl(sqlServerMethod),
                InitialCatalog = SqlServerInitialCatalog,
                UserID = SqlServerUserID,
                Password = SqlServerPassword,
            };
        }

        /// <summary>
        /// Loads the SQL mode from the User key, then lets SetConnect test it and settle on a
        /// working mode. If the value is missing (ToString on null throws) or does not parse, the
        /// current in-memory mode is stored and a message is shown, but the method still goes on to
        /// SetConnect. Enum.Parse here is case-sensitive and also accepts numeric text such as "0".
        /// </summary>
        public static string GetConnectionString()
        {
            // Only a placeholder: SetConnect replaces it through its out parameter.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

            try
            {
                string connectSqlMethodReg = Registry.CurrentUser.OpenSubKey(@"Software\AlviLio\User", true)
                    .GetValue("connectSqlMethod").ToString();
                connectSqlMethod = (SqlServerMethod)Enum.Parse(typeof(SqlServerMethod), connectSqlMethodReg);
            }
            catch
            {
                Registry.CurrentUser.OpenSubKey(@"Software", true).CreateSubKey("AlviLio").CreateSubKey("User")
                   .SetValue("connectSqlMethod", connectSqlMethod.ToString(), RegistryValueKind.String);

                MessageBox.Show("已设置数据库联网方式为" + connectSqlMethod.ToString() + "，请重新尝试。",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return SetConnect(out builder, connectSqlMethod);

        }

        /// <summary>
        /// Builds a connection string from the static connectSqlMethod and tries to open it. If
        /// opening fails, the mode switches to the other member and that string is returned without
        /// a second trial. Either way the final mode is written to the registry, so the next run
        /// starts from it. Example: stored Intranet, open fails, so Internet is saved and its
        /// string returned.
        /// </summary>
        private static string SetConnect(out SqlConnectionStringBuilder builder, SqlServerMethod sqlServerMethod)
        {
            builder = Builder(ServerArgs.connectSqlMethod);
            // The using block disposes the trial connection; only the connection string leaves
            // this method.
            using (SqlConnection cn = new SqlConnection(builder.ConnectionString))
            {
                try
                {
                    cn.Open();
                }
                catch
                {
                    ServerArgs.connectSqlMethod = (ServerArgs.connectSqlMethod == SqlServerMethod.Internet) ? SqlServerMethod.Intranet : SqlServerMethod.Internet;

                    builder = Builder(ServerArgs.connectSqlMethod);

                }

                Registry.CurrentUser.OpenSubKey(@"Software\AlviLio\User", true)
                    .SetValue("connectSqlMethod",
                    ServerArgs.connectSqlMethod.ToString(),
                    RegistryValueKind.String);
            }

            return builder.ConnectionString;
        }



        public static string JsonData(string url)
        {
            // The overloads without a token read Cmds.loginUser.LoginInfoDetails.Token, so they
            // need a completed login; the four-argument overloads take the token explicitly.
            return JsonData(url, HttpVerb.GET, null, Cmds.loginUser.LoginInfoDetails.Token);
        }

        public static string JsonData2(string url)
        {
            return JsonData2(url, HttpVerb.GET, null, Cmds.loginUser.LoginInfoDetails.Token);
        }

        public static string JsonData(string url, HttpVerb method)
        {
            return JsonData(url, method, null, Cmds.loginUser.LoginInfoDetails.Token);
        }

        public static string JsonData2(string url, HttpVerb method)
        {
            return JsonData2(url, method, null, Cmds.loginUser.LoginInfoDetails.Token);
        }

        /// <summary>
        /// C# prefers an overload that needs no default values, so a call with url, method and body
        /// lands here and uses the login token, not in the four-argument version with a null token.
        /// </summary>
        public static string JsonData(string url, HttpVerb method, string postContent = null)
        {
            return JsonData(url, method, postContent, Cmds.loginUser.LoginInfoDetails.Token);
        }

        /// <summary>
        /// Sets a body only for POST, PUT and PATCH, so postContent passed with GET or DELETE is
        /// dropped. The request goes through MakeRequest2, while JsonData uses MakeRequest.
        /// </summary>
        public static string JsonData2(string url, HttpVerb method = HttpVerb.GET, string postContent = null, string token = null)
        {
            RESTClient client = new RESTClient();
            client.EndPoint = url;
            client.HttpMethod = method;
            if (method == HttpVerb.POST || method == HttpVerb.PUT || method == HttpVerb.PATCH)
            {
                client.PostJSON = postContent;
            }
            client.Token = token;
            return client.MakeRequest2();
        }

        public static string JsonData(string url, HttpVerb method = HttpVerb.GET, string postContent = null, string token = null)
        {
            RESTClient client = new RESTClient();
            client.EndPoint = url;
            client.HttpMethod = method;
            if (method == HttpVerb.POST || method == HttpVerb.PUT || method == HttpVerb.PATCH)
            {
                client.PostJSON = postContent;
            }
            client.Token = token;
            return client.MakeRequest();
        }

        /// <summary>
        /// Returns null, not an empty list, when the response is empty or does not parse, so
        /// callers must check for null. GetDesignStages and GetSubjects sort the result directly
        /// and so need a non-null list.
        /// </summary>
        public static List<T> GetListData<T>(string url)
        {
            List<T> rtnData = null;

            string json = JsonData(url);

            if (json != string.Empty)
            {
                try
                {
                    rtnData = JsonConvert.DeserializeObject<List<T>>(json);
                }
                catch
                {
                }
            }
            else
            {
                return rtnData;
            }

            return rtnData;
        }

        /// <summary>
        /// Falls back to default(T), which is null for reference types and zero for numbers. A
        /// response that does not parse gives the same value as an empty one, so callers cannot
        /// tell them apart.
        /// </summary>
        public static T GetData<T>(string url)
        {
            T rtnData = default(T);

            var json = JsonData(url);

            if (json != string.Empty)
            {
                try
                {
                    rtnData = JsonConvert.DeserializeObject<T>(json);
                }
                catch
                {

                }
                
            }
            else
            {
                return rtnData;
            }

            return rtnData;
        }

        /// <summary>
        /// Same as GetData but sends the request through JsonData2.
        /// </summary>
        public static T GetData2<T>(string url)
        {
            T rtnData = default(T);

            var json = JsonData2(url);

            if (json != string.Empty)
            {
                try
                {
                    rtnData = JsonConvert.DeserializeObject<T>(json);
                }
                catch
                {

                }

            }
            else
            {
                return rtnData;
            }

            return rtnData;
        }

        /// <summary>
        /// Loads the API root from the work server chosen by connectWorkMethod, using the token
        /// passed in rather than Cmds.loginUser. No try here, so a reply that does not parse throws
        /// to the caller.
        /// </summary>
        public static ApiRoot GetApiRoot(string token)
        {
            return JsonConvert.DeserializeObject<ApiRoot>(JsonData(GetWorkServerUrl(ServerArgs.connectWorkMethod)
                , HttpVerb.GET, null, token));
        }

        /// <summary>
        /// The endpoint replies with a JSON-quoted string, which GetData&lt;string&gt; unwraps; a
        /// failed call gives null.
        /// </summary>
        public static string GetFileUrl(string url)
        {
            return GetData<string>(url);
        }

        /// <summary>
        /// Removes every "api/" from the work-server URL, so D/api/ becomes D/.
        /// </summary>
        public static string GetWorkUrl()
        {
            return GetWorkServerUrl(connectWorkMethod).Replace("api/", "");
        }

        public static string GeWorkflowUrl()
        {
            return WorkflowHelper.Instance.HttpInternetWorkflowServer;
        }

        /// <summary>
        /// Not wrapped like GetListData: a reply that does not parse throws instead of giving null.
        /// </summary>
        public static List<UserProfile> GetUsers(string token) //获得所有用户
        {
            string json = JsonData(Cmds.root.UserPath, HttpVerb.GET, null, token);
            return JsonConvert.DeserializeObject<List<UserProfile>>(json);
        }

        public static UserProfile GetUser(string token, int UserID)
        {
            string json = JsonData(Cmds.root.UserPath + UserID.ToString() + "/", HttpVerb.GET, null, token);
            return JsonConvert.DeserializeObject<UserProfile>(json);
        }

        /// <summary>
        /// Builds a single hard-wired Company locally, without any server request.
        /// </summary>
        public static List<Company> GetCompany()
        {
            List<Company> lc = new List<Company>();

            lc.Add(new Company
            {
                CompanyPk = companyKey,
                Title = companyName,
                Is_expired = false,
                Tools = new List<string> { "图框工具","门窗工具","图库工具","套管工具","方案工具","施工图工具" ,"剖立面工具"},
                Province = "示例省",
                City = "示例市",
                County = "示例区",
                Gateway_series = "[A-Z]",
                Mark = new string[] { "P", "J" }
            });

            return lc;
        }

        public static List<Project> GetProjects() //获取所有项目列表
        {
            return GetListData<Project>(Cmds.root.ProjectPath);
        }

        /// <summary>
        /// Follows the paging links: the first page comes from ProjectresultfilePath, and each
        /// page's Next URL is fetched until Next is null or not a string. Three pages cost three
        /// requests and give a list of three page objects. A failed first fetch gives null, and
        /// reading its Next then throws NullReferenceException.
        /// </summary>
        public static List<Projectresultfiles> GetProjectresultfiles() //获得成果图
        {
            List<Projectresultfiles> rtnData = new List<Projectresultfiles>();

            Projectresultfiles pdfFiles = GetData<Projectresultfiles>(Cmds.root.ProjectresultfilePath);

            rtnData.Add(pdfFiles);

            string next = pdfFiles.Next as string;

            while (next != null)
            {
                Projectresultfiles pdf = GetData<Projectresultfiles>(next);
                rtnData.Add(pdf);

                next = pdf.Next as string;
            }

            return rtnData;
        }

        /// <summary>
        /// Flattens the Results of every page into one list, in page order.
        /// </summary>
        public static List<PdfFile> GetListPDFFiles()
        {
            List<PdfFile> pdfFiles = new List<PdfFile>();
            GetProjectresultfiles().ForEach(d =>
            {
                pdfFiles.AddRange(d.Results);
            });

            return pdfFiles;
        }

        public static ProjectDetail GetProjectDetail(Project p) //获得项目详细
        {
            return GetData<ProjectDetail>(p.Url);
        }

        public static RFDoorDetail GetDoorDetail(RFDoor d)
        {
            return GetData<RFDoorDetail>(d.Url);
        }

        public static List<RFDoor> GetRFDoors()
        {
            return GetListData<RFDoor>(Cmds.root.Gatewaydoors);
        }

        public static List<DesignStage> GetDesignStages()
        {
            // Sorted by Rank on the client, whatever order the server sends.
            return GetListData<DesignStage>(Cmds.root.StagePath).OrderBy(d => d.Rank).ToList();
        }

        public static List<Subject> GetSubjects()
        {
            return GetListData<Subject>(Cmds.root.SubjectPath).OrderBy(d => d.Pk).ToList();
        }

        public static List<Comboe> GetComboes()
        {
            return GetListData<Comboe>(Cmds.root.ComboePath);
        }

        public static List<Function> GetFunctions()
        {
            return GetListData<Function>(Cmds.root.FunctionPath);
        }

        public static List<Room> GetRooms()
        {
            return GetListData<Room>(Cmds.root.RoomPath);
        }

        public static List<Serie> GetSeries()
        {
            return GetListData<Serie>(Cmds.root.SeriePath);
        }

        /// <summary>
        /// Works only on the object passed in, without a request; it returns null when the project
        /// or its gateway list is null, and otherwise a new list.
        /// </summary>
        public static List<Gateway> GetGateways(ProjectDetail p)
        {
            List<Gateway> rtnData = null;
            if (p != null && p.Gateway_list != null)
            {
                rtnData = p.Gateway_list.ToList();
            }

            return rtnData;
        }

        /// <summary>
        /// Serializes t, posts it to url and parses the server's reply back into T.
        /// </summary>
        public static T PostData<T>(T t, string url)
        {
            return JsonConvert.DeserializeObject<T>(
                JsonData(url, HttpVerb.POST, JsonConvert.SerializeObject(t, Formatting.Indented)));

        }

        public static PdfFile PostPdfFile(PdfFile f)
        {
            // The ?? "" passes an empty URL instead of null when the path was never set; the other
            // methods join paths with +, which already treats null as empty.
            return JsonConvert.DeserializeObject<PdfFile>(
                JsonData(Cmds.root.ProjectresultfilePath ?? "", HttpVerb.POST, JsonConvert.SerializeObject(f, Formatting.Indented)));
        }

        public static void DeletePdfFile(PdfFile f)
        {
            // The reply is not read, so a failed delete passes silently.
            JsonData(Cmds.root.ProjectresultfilePath + f.Uuid + "/", HttpVerb.DELETE);
        }
        public static void DeleteGateway(Gateway g)
        {
            JsonData(string.Format("{0}{1}/", Cmds.root.GatewayPath, g.Id), HttpVerb.DELETE);
        }

        public static void PutGateway(Gateway gateway)
        {
            // Goes through WorkflowHelper, not through the REST helpers of this class.
            WorkflowHelper.Instance.XYEditGateway(gateway);
        }

        public static Program PostProgram(Program p)
        {
            return JsonConvert.DeserializeObject<Program>(
                JsonData(Cmds.root.ProgramsPath ?? "", HttpVerb.POST, JsonConvert.SerializeObject(p, Formatting.Indented)));
        }

        public static List<Program> GetPrograms()
        {
            return GetListData<Program>(Cmds.root.ProgramsPath);
        }

        public static Program PutPrograms(Program p)
        {
            return JsonConvert.DeserializeObject<Program>(
                JsonData(Cmds.root.ProgramsPath + p.Uuid + "/", HttpVerb.PUT, JsonConvert.SerializeObject(p, Formatting.Indented)));
        }

        /// <summary>
        /// Null properties are left out of the body, so the PATCH changes only the fields that are
        /// set, while PutPrograms sends every property, nulls included.
        /// </summary>
        public static Program PatchPrograms(Program p)
        {

            var result = JsonData(Cmds.root.ProgramsPath + p.Uuid + "/", HttpVerb.PATCH,
                JsonConvert.SerializeObject(p, Formatting.Indented, new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                }));

            return JsonConvert.DeserializeObject<Program>(result);
        }

        public static void DeletePrograms(Program p)
        {
            JsonData(Cmds.root.ProgramsPath + p.Uuid + "/", HttpVerb.DELETE);
        }

        public static FileData PostFileData(FileData d)
        {
            return JsonConvert.DeserializeObject<FileData>(
                JsonData(Cmds.root.DataPath ?? "", HttpVerb.POST, JsonConvert.SerializeObject(d, Formatting.Indented)));
        }

        public static FileData AddFileData(FileData d)
        {
            // Same POST as PostFileData, except that null properties are left out of the body.
            return JsonConvert.DeserializeObject<FileData>(
                JsonData(Cmds.root.DataPath ?? "", HttpVerb.POST, JsonConvert.SerializeObject(d, Formatting.Indented, new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                })));
        }

        public static FileData ModifyFileData(FileData d)
        {
            return JsonConvert.DeserializeObject<FileData>(
                JsonData(Cmds.root.DataPath + d.Uuid + "/", HttpVerb.PATCH, JsonConvert.SerializeObject(d, Formatting.Indented, new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                })));
        }

        public static void DeleteFileData(FileData d)
        {
            JsonData(Cmds.root.DataPath + d.Uuid + "/", HttpVerb.DELETE);
        }

        public static List<FileData> GetFileDatas()
        {
            return GetListData<FileData>(Cmds.root.DataPath);
        }

        public static FileData PutFileDatas(FileData d)
        {
            return JsonConvert.DeserializeObject<FileData>(
                JsonData(Cmds.root.DataPath + d.Uuid + "/", HttpVerb.PUT, JsonConvert.SerializeObject(d, Formatting.Indented)));
        }

        public static void DeleteFileDatas(FileData d)
        {
            JsonData(Cmds.root.DataPath + d.Uuid + "/", HttpVerb.DELETE);
        }

        public static ProjectElevation PostElevation(ProjectElevation e)
        {
            return JsonConvert.DeserializeObject<ProjectElevation>(
                JsonData(Cmds.root.ProjectelevationPath ?? "", HttpVerb.POST, JsonConvert.SerializeObject(e, Formatting.Indented)));
        }

        public static ProjectElevation PutElevation(ProjectElevation e)
        {
            // Elevations are addressed by their numeric Id, while programs and file data use Uuid.
            return JsonConvert.DeserializeObject<ProjectElevation>(
                JsonData(string.Format("{0}{1}/", Cmds.root.ProjectelevationPath, e.Id), HttpVerb.PUT, JsonConvert.SerializeObject(e, Formatting.Indented)));
        }

        public static void DeleteElevation(ProjectElevation e)
        {
            JsonData(string.Format("{0}{1}/", Cmds.root.ProjectelevationPath, e.Id), HttpVerb.DELETE);
        }

        /// <summary>
        /// DES takes an 8-byte key and UTF-16 gives two bytes per character, so this string has to
        /// be four characters long; CreateEncryptor and CreateDecryptor throw for any other size.
        /// </summary>
        private static readonly string encryptKey = "<k0>";

        /// <summary>
        /// Encodes the text as UTF-16 and encrypts it with DES, using the key bytes as both key and
        /// IV, in the provider's default CBC mode with PKCS7 padding, then returns Base64. Example:
        /// three characters give 6 bytes, padded to one 8-byte block, which is 12 Base64
        /// characters.
        /// </summary>
        public static string Encrypt(string str)
        {
            var des = new System.Security.Cryptography.DESCryptoServiceProvider(); //实例化加/解密类对象

            byte[] key = System.Text.Encoding.Unicode.GetBytes(encryptKey); //定义字节数组，用来存储密钥
            byte[] inputByteArray = System.Text.Encoding.Unicode.GetBytes(str);//定义字节数组，用来存储要加密的字符串
            System.IO.MemoryStream msr = new System.IO.MemoryStream();//实例化内存流对象
            //使用内存流实例化加密流对象
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(msr, des.CreateEncryptor(key, key),
             System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);//向加密流中写入数据
            // FlushFinalBlock writes the padded last block; without it the memory stream would
            // lack the final bytes.
            cs.FlushFinalBlock();
            return Convert.ToBase64String(msr.ToArray());//返回加密后的字符串
        }

        /// <summary>
        /// Reverses Encrypt and needs Base64 produced with the same key. Text that is not Base64
        /// throws FormatException, and data from another key usually fails at FlushFinalBlock with
        /// a padding error.
        /// </summary>
        public static string Decrypt(string str)
        {
            var des = new System.Security.Cryptography.DESCryptoServiceProvider();//实例化加/解密类对象
            byte[] key = System.Text.Encoding.Unicode.GetBytes(encryptKey);//定义字节数组，用来存储密钥
            byte[] inputByteArray = Convert.FromBase64String(str);//定义字节数组，用来存储要解密的字符串
            System.IO.MemoryStream msr = new System.IO.MemoryStream();//实例化内存流对象
            //使用内存流实例化解密流对象
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(msr,
                des.CreateDecryptor(key, key), System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);//向解密流中写入数据
            cs.FlushFinalBlock();
            return System.Text.Encoding.Unicode.GetString(msr.ToArray()).Replace(" ", "+");//返回解密后的字符串
        }

        //获取注册表指定项值(带默认值)
        public static T GetRegValue<T>(Microsoft.Win32.RegistryKey keyPara, string para, T defaultValue)
        {
            // Returns defaultValue when the value is missing, empty or not convertible. Example: a
            // stored "5" read as int gives 5, a stored "True" read as bool gives true, but "1"
            // read as bool fails the conversion and gives the default.
            try
            {
                var result = keyPara.GetValue(para);

                if (result == null || result.ToString() == string.Empty)
                {
                    return defaultValue;
                }
                else
                {

                    return (T)Convert.ChangeType(result, typeof(T));
                }
            }
            catch
            {
                return defaultValue;
            }

        }

        /// <summary>
        /// Reads a comma-separated value, trims commas from both ends and converts each item, so
        /// "1,2,3," gives [1,2,3]. Any item that fails to convert makes the whole call return
        /// defaultValue: ",," read as int trims to "", which splits to one empty item and fails.
        /// </summary>
        public static List<T> GetListRegValue<T>(Microsoft.Win32.RegistryKey keyPara, string para, List<T> defaultValue)
        {
            try
            {
                var result = keyPara.GetValue(para);

                if (result == null || result.ToString() == string.Empty)
                {
                    return defaultValue;
                }
                else
                {
                    return result.ToString().Trim(',').Split(',').Select(d => (T)Convert.ChangeType(d, typeof(T))).ToList();
                }
            }
            catch
            {
                return defaultValue;
            }
        }



        //设置注册表指定项值
        public static void SetRegValue(Microsoft.Win32.RegistryKey keyPara, string para, object value)
        {
            // Stores the value's ToString as a string value; a null value or a registry error is
            // swallowed and nothing is written.
            try
            {
                keyPara.SetValue(para, value.ToString());
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes each pair through SetRegValue, so one failing pair does not stop the others.
        /// </summary>
        public static void SetRegValues(Microsoft.Win32.RegistryKey keyPara, Dictionary<string, object> kvs)
        {
            foreach (var kv in kvs)
            {
                SetRegValue(keyPara, kv.Key, kv.Value);
            }
        }

        public static void SetListRegValue<T>(Microsoft.Win32.RegistryKey keyPara, string para, List<T> defaultValue)
        {
            try
            {
                // Writes the items joined with commas, so [1,2,3] becomes "1,2,3", which
                // GetListRegValue reads back. An item that itself contains a comma reads back as
                // several items, and an empty list writes "", which reads back as the default.
                keyPara.SetValue(para, string.Join(",", defaultValue.Select(d => d.ToString()).ToArray()));
            }
            catch
            {

            }
        }

        public static void SetListRegValues<T>(Microsoft.Win32.RegistryKey keyPara, Dictionary<string, List<T>> kvs)
        {
            foreach (var kv in kvs)
            {
                SetListRegValue(keyPara, kv.Key, kv.Value);
            }
        }

        /// <summary>
        /// Data holder for plot settings of one frame; the System.Drawing Point properties carry
        /// integer coordinates.
        /// </summary>
        public class PDFPlotInfo
        {
            public int FrameStage { get; set; }
            public int FrameSubject { get; set; }

            public string FrameNo { get; set; }
            public string FrameDrawingName { get; set; }
            public string FrameSize { get; set; }

            public double FrameAngle { get; set; }

            public Point FrameStampPlotPoint { get; set; }
            public Point FrameStampRegisteredPoint1 { get; set; }
            public Point FrameStampRegisteredPoint2 { get; set; }
            public Point FrameStampElsePoint { get; set; }

            public Point FrameQRCoderPoint { get; set; }

        }

        public class PDFPlotInfoExt : PDFPlotInfo
        {
            public int FrameScale { get; set; }

        }

        /// <summary>
        /// Posts the user name and password as JSON to api-token-auth/ on the current work server.
        /// Unlike Login, it goes through the three-argument JsonData, which reads Cmds.loginUser's
        /// token, so that object must already exist. An empty reply returns false with no message.
        /// A reply that does not parse as a login response is parsed as an error, and its Errors
        /// are joined with commas into strErrorMsg.
        /// </summary>
        public static bool Login4DesiginMan(string userName, string password, out LoginUserResponse response, ref string strErrorMsg)
        {
            bool returnVal = false;
            response = null;
            string url = ServerArgs.GetWorkServerUrl(ServerArgs.connectWorkMethod) + "api-token-auth/";
            LoginUserRequest request = new LoginUserRequest
            {
                UserName = userName,
                Password = password
            };

            string postContent = JsonConvert.SerializeObject(request, Formatting.Indented);
            var c = JsonData(url, HttpVerb.POST, postContent);
            try
            {
                if (!string.IsNullOrEmpty(c))
                {
                    response = JsonConvert.DeserializeObject<LoginUserResponse>(c);
                    returnVal = true;
                }
            }
            catch
            {
                // This second parse is outside any try, so a reply that fits neither shape throws
                // to the caller.
                LoginUserErrorResponse errRes = JsonConvert.DeserializeObject<LoginUserErrorResponse>(c);
                strErrorMsg = string.Join(",", errRes.Errors.ToArray());
            }
            return returnVal;
        }

        /// <summary>
        /// Same login request, but sent through a RESTClient built here with no token and
        /// MakeRequest4Login, so no earlier login is needed. On success it clears
        /// RESTClient.IsAnonymous. Storing the response is left to the caller.
        /// </summary>
        public static bool Login(string userName, string password, out LoginUserResponse response, ref string strErrorMsg)
        {
            bool returnVal = false;
            response = null;
            string url = ServerArgs.GetWorkServerUrl(ServerArgs.connectWorkMethod) + "api-token-auth/";
            LoginUserRequest request = new LoginUserRequest
            {
                UserName = userName,
                Password = password
            };

            string postContent = JsonConvert.SerializeObject(request, Formatting.Indented);

            RESTClient client = new RESTClient();
            client.EndPoint = url;
            client.HttpMethod = HttpVerb.POST;
            client.PostJSON = postContent;

            string c = client.MakeRequest4Login();


            try
            {
                if (!string.IsNullOrEmpty(c))
                {
                    response = JsonConvert.DeserializeObject<LoginUserResponse>(c);
                    RESTClient.IsAnonymous = false;
                    returnVal = true;
                }
            }
            catch
            {
                LoginUserErrorResponse errRes = JsonConvert.DeserializeObject<LoginUserErrorResponse>(c);
                strErrorMsg = string.Join(",", errRes.Errors.ToArray());
            }
            return returnVal;
        }

        /// <summary>
        /// Requests an anonymous token and, on success, rebuilds Cmds.root from the configured
        /// domain, so later manager calls work without GetApiRoot. Every "/api" is removed from the
        /// token URL. The body is form-encoded text even though it is set through PostJSON. Paths
        /// not assigned here, such as ProjectresultfilePath and ProjectelevationPath, keep whatever
        /// a new ApiRoot holds.
        /// </summary>
        public static bool Login4Anonymous(out AnonymousLoginResponse response, ref string strErrorMsg)
        {
            bool returnVal = false;
            response = null;
            string url = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "o/token/";
            url = url.Replace("/api", "");

            AnonymousLoginRequest request = new AnonymousLoginRequest();

            RESTClient client = new RESTClient();
            client.EndPoint = url;
            client.HttpMethod = HttpVerb.POST;
            client.PostJSON = "grant_type=" + request.GrantType + "&scope=gateway";

            string res = client.MakeRequest4AnonymousLogin();

            try
            {
                if (!string.IsNullOrEmpty(res))
                {
                    response = JsonConvert.DeserializeObject<AnonymousLoginResponse>(res);

                    //匿名登录，设置总登录点
                    Cmds.root = new ApiRoot();
                    Cmds.root.StagePath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/config/design-stages/";
                    Cmds.root.SubjectPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/config/subjects/";
                    Cmds.root.UserPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/users/";
                    Cmds.root.ProjectPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/projects/";
                    Cmds.root.Gatewaydoors = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/doors/";
                    Cmds.root.ComboePath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/comboes/";
                    Cmds.root.FunctionPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/functions/";
                    Cmds.root.RoomPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/rooms/";
                    Cmds.root.SeriePath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/series/";
                    Cmds.root.GatewayPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/gateways/";
                    Cmds.root.ProgramsPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/shared/programs/";
                    Cmds.root.DataPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/shared/data/";
                    Cmds.root.ParametersPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/parameters/";
                    Cmds.root.ParameterDetailsPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/parameterdetails/";
                    Cmds.root.RoomV2Path = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/rooms/";
                    Cmds.root.RoomFilesPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/roomfiles/";
                    Cmds.root.EntityPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/entities/";
                    Cmds.root.EntityParameterPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/entityparameters/";
                    Cmds.root.EntityParameterDetailPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/entityparameterdetails/";
                    Cmds.root.EntityStylePath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/entitystyles/";
                    Cmds.root.EntityDirectionPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/entitydirections/";
                    Cmds.root.EntityDoorPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/entitydoors/";
                    Cmds.root.EntityObjectPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/entityobject/";
                    Cmds.root.GatewaySolutionsPath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/gatewaysolutions/";
                    Cmds.root.Gateway2Path = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/gateways2/";
                    Cmds.root.RoomStylePath = ServerArgs.GetWorkServerUrlAnonymousBoxLayout() + "api/gateway/v2/roomstyles/";
                    returnVal = true;
                }
            }
            catch
            {
                // A reply that does not parse as AnonymousLoginResponse fails again here, outside
                // any try, and throws to the caller.
                AnonymousLoginResponse errRes = JsonConvert.DeserializeObject<AnonymousLoginResponse>(res);
                strErrorMsg = errRes.ErrorMsg;
            }
            return returnVal;
        }

        public static List<ParameterDetail> GetParamterDetailsByType(string typeName)
        {
            // typeName goes into the query as it is, without URL encoding.
            return GetListData<ParameterDetail>(Cmds.root.ParameterDetailsPath + "?parent_type=" + typeName);
        }

        public static List<ParameterDetail> GetParamterDetailsByTags(string typeName, string[] tagList)
        {
            // Tags are joined with commas into one parameter, so ["a","b"] gives &tags=a,b.
            string tagStr = string.Join(",", tagList);
            return GetListData<ParameterDetail>(Cmds.root.ParameterDetailsPath + "?parent_type=" + typeName + "&tags=" + tagStr);
        }

        public static List<ParameterDetail> GetParamterDetails()
        {
            return GetListData<ParameterDetail>(Cmds.root.ParameterDetailsPath ?? "");
        }

        /// <summary>
        /// GetSeriesV2 and GetRoomTypes below call this with their fixed type names.
        /// </summary>
        public static List<Parameter> GetParamtersByType(string typeName)
        {
            return GetListData<Parameter>(Cmds.root.ParametersPath + "?type=" + typeName);
        }

        public static List<Parameter> GetSeriesV2()
        {
            return GetParamtersByType("SERIES");
        }

        public static List<Parameter> GetRoomTypes()
        {
            return GetParamtersByType("ROOMTYPE");
        }

        public static string JsonData3(string url, HttpVerb method, string postContent = null)
        {
            return JsonData3(url, method, postContent, Cmds.loginUser.LoginInfoDetails.Token);
        }

        /// <summary>
        /// Unlike JsonData and JsonData2, it attaches a body for POST and PUT only, so a PATCH here
        /// goes out without one; the request goes through MakeRequest3.
        /// </summary>
        public static string JsonData3(string url, HttpVerb method = HttpVerb.GET, string postContent = null, string token = null)
        {
            RESTClient client = new RESTClient();
            client.EndPoint = url;
            client.HttpMethod = method;
            if (method == HttpVerb.POST || method == HttpVerb.PUT)
            {
                client.PostJSON = postContent;
            }
            client.Token = token;

            return client.MakeRequest3();
        }

        /// <summary>
        /// Room endpoints under Cmds.root.RoomV2Path. GetAllRooms and GetALLRoomsV2 send the same
        /// request, and PutRoom does not read the reply.
        /// </summary>
        public class RoomManager
        {
            public static List<RoomV2> GetAllRooms()
            {
                return GetListData<RoomV2>(Cmds.root.RoomV2Path ?? "");
            }

            public static RoomV2 PostRoom(RoomV2 room)
            {
                return JsonConvert.DeserializeObject<RoomV2>(
                    JsonData(Cmds.root.RoomV2Path ?? "", HttpVerb.POST, JsonConvert.SerializeObject(room, Formatting.Indented)));
            }

            public static void PutRoom(RoomV2 room)
            {
                JsonData(Cmds.root.RoomV2Path + room.Id + "/", HttpVerb.PUT, JsonConvert.SerializeObject(room, Formatting.Indented));
            }

            public static List<RoomV2> GetRoomsV2(int roomType)
            {
                return GetListData<RoomV2>(Cmds.root.RoomV2Path + "?type=" + roomType);
            }

            public static List<RoomV2> GetALLRoomsV2()
            {
                return GetListData<RoomV2>(Cmds.root.RoomV2Path ?? "");
            }

            public static List<RoomV2> GetRoomsV2(int series, int roomType)
            {
                // Both filters are numeric ids, for example series 3 and type 2 give
                // ?series=3&type=2.
                return GetListData<RoomV2>(Cmds.root.RoomV2Path + "?series=" + series + "&type=" + roomType);
            }
        }

        public class RoomStyleManager
        {
            public static RoomStyle PostRoomStyle(RoomStyle roomStyle)
            {
                return JsonConvert.DeserializeObject<RoomStyle>(
                    JsonData(Cmds.root.RoomStylePath ?? "", HttpVerb.POST, JsonConvert.SerializeObject(roomStyle, Formatting.Indented)));
            }

            public static void PutRoomStyle(RoomStyle roomStyle)
            {
                JsonData(Cmds.root.RoomStylePath + roomStyle.Id + "/", HttpVerb.PUT, JsonConvert.SerializeObject(roomStyle, Formatting.Indented));
            }

            public static List<RoomStyle> GetRoomStyleByRoomId(int roomId)
            {
                return GetListData<RoomStyle>(Cmds.root.RoomStylePath + "?room=" + roomId);
            }

            public static List<RoomStyle> GetAllRoomStyle()
            {
                return GetListData<RoomStyle>(Cmds.root.RoomStylePath ?? "");
            }

            /// <summary>
            /// Asks the style's /url/ endpoint through GetData2 for the download address. It
            /// returns false without downloading when no address comes back, otherwise the result
            /// of the download.
            /// </summary>
            public static bool DownloadThumbnail(RoomStyle roomStyle, string tmpFileName)
            {
                bool returnValue = false;
                DownloadUrl url = GetData2<DownloadUrl>(Cmds.root.RoomStylePath + roomStyle.Id + "/url/");

                if (url != null && RESTClient.DownLoadFile(ServerArgs.WorkServerWitkoutSplash() + url.Url, tmpFileName))
                {
                    returnValue = true;
                }


                return returnValue;
            }

            public static void UploadRoomStyleThumbnil(RoomStyle roomStyle, string file)
            {
                string apiUrl = Cmds.root.RoomStylePath + roomStyle.Id + "/upload/";
                // Sends the file as the form field "file" with the login token; the upload's reply
                // is not read here.
                NetDifference.Upload(file, apiUrl, Cmds.loginUser.LoginInfoDetails.Token, "file");
            }
        }

        public class EnvManager
        {
            public static EnvInfo GetEnv()
            {
                // Built from GetWorkUrl, so it follows connectWorkMethod rather than a path in
                // Cmds.root.
                string apiUrl = ServerArgs.GetWorkUrl() + "api/shared/system/get_env_info/";
                return GetData<EnvInfo>(apiUrl);
            }
        }

        public class RoomFileManager
        {
            /// <summary>
            /// The folder name is the part of the block name before the first underscore, for
            /// example "ABC_12" gives "ABC"; a name without an underscore makes Substring throw.
            /// Files above level 1 are also deleted from FTP, and the server record is deleted in
            /// every found case. The FTP outcome does not change the return value; any message from
            /// it lands in errMsg.
            /// </summary>
            public static bool Delete(string blockName, ref string errMsg)
            {
                bool returnVal = false;
                RoomFile file = FindRoomFileByBlockName(blockName);
                if (file != null)
                {
                    string folderName = file.Block_Name.Substring(0, file.Block_Name.IndexOf("_"));
                    if (file.Level > 1)
                    {
                        XYFTPClient.Instance.Delete(file.Block_Name, ref errMsg,folderName);
                    }
                    JsonData(Cmds.root.RoomFilesPath + file.Id + "/", HttpVerb.DELETE);
                    returnVal = true;
                }
                else
                {
                    errMsg = blockName + "模板不存在";
                }
                return returnVal;
            }
            public static ListedRoomFile GetPagedRoomFile(StringBuilder sbCondition)
            {
                // The caller builds the query text; it is appended after "?" as it is.
                return GetData<ListedRoomFile>(Cmds.root.RoomFilesPath + "?" + sbCondition.ToString());
            }
            /// <summary>
            /// Returns the first match or null; the block name goes into the query without
            /// encoding.
            /// </summary>
            public static RoomFile FindRoomFileByBlockName(string blockName)
            {
                RoomFile roomFile = null;
                ListedRoomFile files = GetData<ListedRoomFile>(Cmds.root.RoomFilesPath + "?block_name=" + blockName);
                if (files != null && files.Results.Count > 0)
                {
                    roomFile = files.Results[0];
                }
                return roomFile;
            }

            public static RoomFile FindRoomFile(int roomId, int roomStyleId, List<string> roomParams)
            {
                RoomFile roomFile = null;
                // Searches only level-1 files and appends the list items as param1, param2 and so
                // on in list order, so ["A","B"] adds &param1=A&param2=B. An empty list searches
                // by room, style and level alone.
                string condition = Cmds.root.RoomFilesPath + "?room=" + roomId + "&style=" + roomStyleId + "&level=1";
                // Only for top level 1
                for (int i = 1; i <= roomParams.Count; i++)
                {
                    // 多参数情况使用
                    condition += string.Format("&param{0}={1}", i, roomParams[i - 1]);
                }
                var files = GetData<ListedRoomFile>(condition);
                if (files != null && files.Results.Count > 0)
                {
                    roomFile = files.Results[0];
                }
                return roomFile;
            }

            public static RoomFile FindRoomFile(string blockName)
            {
                RoomFile roomFile = null;
                var files = GetData<ListedRoomFile>(Cmds.root.RoomFilesPath + "?block_name=" + blockName);
                if (files != null && files.Results.Count > 0)
                {
                    roomFile = files.Results[0];
                }
                return roomFile;
            }

            /// <summary>
            /// Level-1 files come from the server through their /url/ endpoint; any other level is
            /// fetched from FTP as the block name plus ".dwg", inside the folder named by the part
            /// before the first underscore.
            /// </summary>
            public static bool DownloadDwgFile(RoomFile roomFile, string tmpFileName)
            {
                bool returnValue = false;
                if (roomFile.Level == 1)
                {
                    RoomFileDownloadUrl url = GetData<RoomFileDownloadUrl>(Cmds.root.RoomFilesPath + roomFile.Id + "/url/");

                    if (RESTClient.DownLoadFile(ServerArgs.WorkServerWitkoutSplash() + url.RoomUrl, tmpFileName))
                    {
                        returnValue = true;
                    }
                }
                else
                {
                    string errMsg = "";
                    string folderName = roomFile.Block_Name.Substring(0, roomFile.Block_Name.IndexOf("_"));
                    returnValue = XYFTPClient.Instance.Download(tmpFileName, roomFile.Block_Name + ".dwg", ref errMsg, folderName);
                }
                


                return returnValue;
            }

            /// <summary>
            /// Creates or updates the record found by block name, then uploads the file. The record
            /// comes first because the upload URL needs its Id. Level-1 content goes to the REST
            /// upload endpoint as the form field room_file, and the reply must name a file. Other
            /// levels go to FTP in folderName. Either failure throws an Exception naming the block.
            /// </summary>
            public static void UploadRoomFile(RoomFile roomFile, string file, string folderName)
            {
                RoomFile newRoomFile = null;

                newRoomFile = FindRoomFileByBlockName(roomFile.Block_Name);
                if (newRoomFile == null)
                {
                    newRoomFile = JsonConvert.DeserializeObject<RoomFile>(
                        JsonData(Cmds.root.RoomFilesPath ?? "", HttpVerb.POST, JsonConvert.SerializeObject(roomFile, Formatting.Indented)));
                }
                else
                {
                    // The new values are copied onto the fetched record so that it keeps its
                    // server Id and any field not listed here; that Id then addresses the PUT.
                    newRoomFile.Style = roomFile.Style;
                    newRoomFile.Room = roomFile.Room;
                    newRoomFile.Level = roomFile.Level;
                    newRoomFile.Attr = roomFile.Attr;
                    newRoomFile.Block_Name = roomFile.Block_Name;
                    newRoomFile.Param1 = roomFile.Param1;
                    newRoomFile.Param2 = roomFile.Param2;
                    newRoomFile.Param3 = roomFile.Param3;
                    newRoomFile.Param4 = roomFile.Param4;
                    newRoomFile.Param5 = roomFile.Param5;
                    newRoomFile.Param6 = roomFile.Param6;
                    newRoomFile.Param7 = roomFile.Param7;
                    newRoomFile.Param8 = roomFile.Param8;
                    newRoomFile.Param9 = roomFile.Param9;
                    newRoomFile.Param10 = roomFile.Param10;
                    newRoomFile.Parent = roomFile.Parent;

                    newRoomFile = JsonConvert.DeserializeObject<RoomFile>(
                        JsonData(Cmds.root.RoomFilesPath + newRoomFile.Id + "/", HttpVerb.PUT, JsonConvert.SerializeObject(newRoomFile, Formatting.Indented)));
                }

                if (roomFile.Level == 1)
                {
                    string apiUrl = Cmds.root.RoomFilesPath + newRoomFile.Id + "/upload/";
                    UploadRoomFileResult result = JsonConvert.DeserializeObject<UploadRoomFileResult>(
                        NetDifference.Upload(file, apiUrl, Cmds.loginUser.LoginInfoDetails.Token, "room_file").Result);
                    if (result == null || string.IsNullOrEmpty(result.File))
                    {
                        throw new Exception(roomFile.Block_Name + "模板上传失败!");
                    }
                }
                else
                {
                    string errMsg = "";
                    if (!XYFTPClient.Instance.Upload(file, ref errMsg, folderName))
                    {
                        throw new Exception(roomFile.Block_Name + "模板上传失败!" + errMsg);
                    }
                }
            }

            /// <summary>
            /// Same as UploadRoomFile except that an existing record is sent back as fetched, so
            /// for it only the file content changes; a new record is still posted from roomFile.
            /// </summary>
            public static void UploadRoomFile2(RoomFile roomFile, string file, string folderName)
            {
                RoomFile newRoomFile = null;

                newRoomFile = FindRoomFileByBlockName(roomFile.Block_Name);
                if (newRoomFile == null)
                {
                    newRoomFile = JsonConvert.DeserializeObject<RoomFile>(
                        JsonData(Cmds.root.RoomFilesPath ?? "", HttpVerb.POST, JsonConvert.SerializeObject(roomFile, Formatting.Indented)));
                }
                else
                {
                    newRoomFile = JsonConvert.DeserializeObject<RoomFile>(
                        JsonData(Cmds.root.RoomFilesPath + newRoomFile.Id + "/", HttpVerb.PUT, JsonConvert.SerializeObject(newRoomFile, Formatting.Indented)));
                }

                if (roomFile.Level == 1)
                {
                    string apiUrl = Cmds.root.RoomFilesPath + newRoomFile.Id + "/upload/";
                    UploadRoomFileResult result = JsonConvert.DeserializeObject<UploadRoomFileResult>(
                        NetDifference.Upload(file, apiUrl, Cmds.loginUser.LoginInfoDetails.Token, "room_file").Result);
                    if (result == null || string.IsNullOrEmpty(result.File))
                    {
                        throw new Exception(roomFile.Block_Name + "模板上传失败!");
                    }
                }
                else
                {
                    string errMsg = "";
                    if (!XYFTPClient.Instance.Upload(file, ref errMsg, folderName))
                    {
                        throw new Exception(roomFile.Block_Name + "模板上传失败!" + errMsg);
                    }
                }
            }
        }

        public class ProjectManager
        {
            /// <summary>
            /// The server reply carries the parameters as a JSON string in Info, which is parsed a
            /// second time into ProjectParams. Null address parts format as empty values, so a
            /// query with only a province sends empty city and county. Any failure returns null.
            /// </summary>
            public static ProjectParams FindProjectByAddr(ProjectQueryCndn cndn)
            {
                ProjectParams projPara = null;
                try
                {
                    // A GET carries no body, so the condition goes in the query string.
                    string content = string.Format("?province={0}&city={1}&county={2}", cndn.province, cndn.city, cndn.county);
                    GetProjectInfoResult res = JsonConvert.DeserializeObject<GetProjectInfoResult>(
                           JsonData(Cmds.root.ProjectPath + "find_project_by_addr/" + content, HttpVerb.GET));

                    if (res != null)
                        projPara = JsonConvert.DeserializeObject<ProjectParams>(res.Info);

                }
                catch (Exception)
                {
                }
                return projPara;
            }

            /// <summary>
            /// Returns true only when the reply's Status equals "success", ignoring case; the body
            /// is sent through JsonData3.
            /// </summary>
            public static bool SetProjectInfo(Project p, ProjectParams pp)
            {
                bool returnVal = false;
                string content = JsonConvert.SerializeObject(pp);
                SetProjectInfoResult res = JsonConvert.DeserializeObject<SetProjectInfoResult>(
                    JsonData3(Cmds.root.ProjectPath + p.Id + "/set_project_info/", HttpVerb.POST, content));
                if (res.Status.ToLower().Equals("success"))
                {
                    returnVal = true;
                }
                return returnVal;
            }

            /// <summary>
            /// Caches the result in Cmds.projectParams, and once it is set later calls return it
            /// whatever project is passed in, so switching projects needs that field cleared first.
            /// When get_project_info gives nothing, it falls back to a lookup by the province of
            /// Cmds.projectDetail, not of p.
            /// </summary>
            public static ProjectParams GetProjectInfo(Project p)
            {
                if (Cmds.projectParams == null)
                {

                    try
                    {
                        var re = JsonConvert.DeserializeObject<GetProjectInfoResult>(
                            JsonData2(Cmds.root.ProjectPath + p.Id + "/get_project_info/", HttpVerb.GET));
                        if (!string.IsNullOrEmpty(re.Info))
                        {
                            Cmds.projectParams = JsonConvert.DeserializeObject<ProjectParams>(re.Info);
                        }
                    }
                    catch { }

                    if (Cmds.projectParams == null && Cmds.projectDetail.Address != null && Cmds.projectDetail.Address.Province != null)
                    {
                        Cmds.projectParams = FindProjectByAddr(new ProjectQueryCndn() { province = Cmds.projectDetail.Address.Province.Id });
                    }
                }

                return Cmds.projectParams;
            }

            /// <summary>
            /// On failure it only shows a message; the same object is returned either way, so
            /// callers cannot tell a failed save from a successful one.
            /// </summary>
            public static GatewaySolution AddProjectSolution(GatewaySolution gatewaySolution)
            {
                if (!WorkflowHelper.Instance.XYSaveGatewaySolution(gatewaySolution))
                {
                    MessageBox.Show("新增任务书方案操作失败");
                }

                return gatewaySolution;
            }

            /// <summary>
            /// Only the Id is passed to WorkflowHelper. A non-null result counts as success, and an
            /// exception's message goes to errMsg with false returned.
            /// </summary>
            public static bool DeleteProjectSolution(int solutionId, ref string errMsg)
            {
                bool returnValue = false;

                try
                {
                    GatewaySolution gatewaySolution = new GatewaySolution();
                    gatewaySolution.Id = solutionId;
                    gatewaySolution.Is_deleted = true;
                    if (WorkflowHelper.Instance.DeleteSolutionsFromWorkFlow(gatewaySolution.Id) != null)
                    {
                        returnValue = true;
                    }
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                }
                return returnValue;
            }

            /// <summary>
            /// Null properties are left out of the PUT body, so they are not sent to the server.
            /// </summary>
            public static GatewaySolution ModifyProjectSolution(GatewaySolution gatewaySolution)
            {
                Newtonsoft.Json.JsonSerializerSettings setting = new Newtonsoft.Json.JsonSerializerSettings();
                setting.NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore;

                return JsonConvert.DeserializeObject<GatewaySolution>(
Authen.ServerArgs.JsonData(string.Format("{0}{1}/", Cmds.root.GatewaySolutionsPath, gatewaySolution.Id), HttpVerb.PUT, JsonConvert.SerializeObject(gatewaySolution, setting)));
            }

            /// <summary>
            /// Drops solutions flagged as deleted on the client, because the query filters only by
            /// project.
            /// </summary>
            public static List<GatewaySolution> GetProjectSolutionByProject(int projectId)
            {
                string url =string.Format("{0}?project={1}" , Cmds.root.GatewaySolutionsPath , projectId.ToString());

                var gatewaySolutions = ServerArgs.GetData<List<GatewaySolution>>(url);

                return gatewaySolutions.Where(g => g.Is_deleted == false).ToList();
            }

            /// <summary>
            /// Offset 0 with limit int.MaxValue asks for every match in one page, for example
            /// project=5&amp;solution=7&amp;offset=0&amp;limit=2147483647.
            /// </summary>
            public static ListedGateway GetGateway(int projectId, int solutionId)
            {
                StringBuilder sbCondition = new StringBuilder();
                sbCondition.Append(HttpUtility.UrlEncode("project")).Append("=").Append(HttpUtility.UrlEncode(projectId.ToString())).Append("&");
                sbCondition.Append(HttpUtility.UrlEncode("solution")).Append("=").Append(HttpUtility.UrlEncode(solutionId.ToString())).Append("&");
                sbCondition.Append(HttpUtility.UrlEncode("offset")).Append("=").Append(0).Append("&");
                sbCondition.Append(HttpUtility.UrlEncode("limit")).Append("=").Append(int.MaxValue);
                return GetPagedGateway(sbCondition);
            }

            public static ListedGateway GetDetailsGateway(int projectId)
            {
                StringBuilder sbCondition = new StringBuilder();
                int defualtType = 2;
                sbCondition.Append(HttpUtility.UrlEncode("project")).Append("=").Append(HttpUtility.UrlEncode(projectId.ToString())).Append("&");
                sbCondition.Append(HttpUtility.UrlEncode("type")).Append("=").Append(HttpUtility.UrlEncode(defualtType.ToString())).Append("&");
                sbCondition.Append(HttpUtility.UrlEncode("offset")).Append("=").Append(0).Append("&");
                sbCondition.Append(HttpUtility.UrlEncode("limit")).Append("=").Append(int.MaxValue);
                return GetPagedGateway(sbCondition);
            }


            /// <summary>
            /// Dates bound the creation time exclusively and are URL-encoded, so the space in
            /// "yyyy-MM-dd HH:mm:ss" becomes '+'. The staff and project lists are appended without
            /// encoding. Pages count from 1: page 3 with size 20 gives offset 40.
            /// </summary>
            public static ListedGateway GetGateway4Report(string blockName, string staffIds, string projects, DateTime dtStart, DateTime dtEnd, int startPage, int pageSize)
            {
                StringBuilder sbCondition = new StringBuilder();

                sbCondition.Append(HttpUtility.UrlEncode("date_created__gt")).Append("=").Append(HttpUtility.UrlEncode(dtStart.ToString("yyyy-MM-dd HH:mm:ss"))).Append("&");
                sbCondition.Append(HttpUtility.UrlEncode("date_created__lt")).Append("=").Append(HttpUtility.UrlEncode(dtEnd.ToString("yyyy-MM-dd HH:mm:ss"))).Append("&");
                if (!string.IsNullOrEmpty(blockName))
                {
                    sbCondition.Append(HttpUtility.UrlEncode("block_name__contains")).Append("=").Append(HttpUtility.UrlEncode(blockName)).Append("&");
                }
                if (!string.IsNullOrEmpty(staffIds))
                {
                    sbCondition.Append(HttpUtility.UrlEncode("creator__in")).Append("=").Append(staffIds).Append("&");
                }
                if (!string.IsNullOrEmpty(projects))
                {
                    sbCondition.Append(HttpUtility.UrlEncode("project__in")).Append("=").Append(projects).Append("&");
                }
                sbCondition.Append(HttpUtility.UrlEncode("type")).Append("=").Append(1).Append("&");
                sbCondition.Append(HttpUtility.UrlEncode("offset")).Append("=").Append((startPage - 1) * pageSize).Append("&");
                sbCondition.Append(HttpUtility.UrlEncode("limit")).Append("=").Append(pageSize);

                return GetPagedGateway(sbCondition);
            }

            private static ListedGateway GetPagedGateway(StringBuilder sbCondition)
            {
                return ServerArgs.GetData<ListedGateway>(Cmds.root.GatewayPath + "?" + sbCondition.ToString());
            }
        }

        public class FileDataManager
        {
            public static ListedFileData GetPagedDataFile(StringBuilder sbCondition)
            {
                return GetData<ListedFileData>(Cmds.root.DataPath + "?" + sbCondition.ToString());
            }
        }

        public class EntityManager
        {
            /// <summary>
            /// The name must contain an underscore, because the prefix split throws
            /// ArgumentOutOfRangeException otherwise, before any request is sent. A missing object
            /// returns false with a message in errMsg.
            /// </summary>
            public static bool DeleteEntityObject(string name, ref string errMsg)
            {
                bool returnVal = false;
                EntityObject entityObject = FindByName(name);
                if (entityObject != null)
                {
                    string folderName = entityObject.Object_Name.Substring(0, entityObject.Object_Name.IndexOf("_"));
                    JsonData(Cmds.root.EntityObjectPath + entityObject.Id + "/", HttpVerb.DELETE);
                    returnVal = true;
                }
                else
                {
                    errMsg = name + "图元不存在";
                }

                return returnVal;
            }



            public static ListedEntityObject GetPagedEntityObject(StringBuilder sbCondition)
            {
                return GetData<ListedEntityObject>(Cmds.root.EntityObjectPath + "?" + sbCondition.ToString());
            }

            public static EntityObject FindByName(string name)
            {
                EntityObject entityObject = null;
                ListedEntityObject files = GetData<ListedEntityObject>(Cmds.root.EntityObjectPath + "?object_name=" + name);
                if (files != null && files.Results.Count > 0)
                {
                    entityObject = files.Results[0];
                }
                return entityObject;
            }

            /// <summary>
            /// Appends each dictionary entry as key=value in the dictionary's enumeration order,
            /// with no URL encoding, and returns the first match or null.
            /// </summary>
            public static EntityObject FindEntityObject(int entityId, int entityStyleId, Dictionary<string, string> entityParams)
            {
                EntityObject entityObject = null;
                string condition = Cmds.root.EntityObjectPath + "?entity=" + entityId + "&style=" + entityStyleId;

                foreach (string key in entityParams.Keys)
                {
                    condition = condition + "&" + key + "=" + entityParams[key];
                }

                var files = GetData<ListedEntityObject>(condition);
                if (files != null && files.Results.Count > 0)
                {
                    entityObject = files.Results[0];
                }


                return entityObject;
            }

            public static bool DownloadDwgFile(EntityObject entityObject, string tmpFileName)
            {
                bool returnValue = false;
                // Uses GetData with no null check before reading Url, unlike
                // DownloadEntityStyleThumbnail.
                DownloadUrl url = GetData<DownloadUrl>(Cmds.root.EntityObjectPath + entityObject.Id + "/url/");
                if (RESTClient.DownLoadFile(ServerArgs.WorkServerWitkoutSplash() + url.Url, tmpFileName))
                {
                    returnValue = true;
                }
                return returnValue;
            }


            public static List<EntityParameter> GetEntityParamters()
            {
                return GetListData<EntityParameter>(Cmds.root.EntityParameterPath ?? "");
            }

            public static List<EntityParameterDetail> GetEntityParamterDetails()
            {
                return GetListData<EntityParameterDetail>(Cmds.root.EntityParameterDetailPath ?? "");
            }

            public static List<EntityDoor> GetEntityDoors()
            {
                return GetListData<EntityDoor>(Cmds.root.EntityDoorPath ?? "");
            }

            public static List<EntityDirection> GetEntityDirections()
            {
                return GetListData<EntityDirection>(Cmds.root.EntityDirectionPath ?? "");
            }

            public static List<Entity> GetALLEntities()
            {
                return GetListData<Entity>(Cmds.root.EntityPath ?? "");
            }

            public static List<Entity> GetALLEntityByParent(int parentId = -1)
            {
                // With the default value the query is ?parent=-1.
                return GetListData<Entity>(Cmds.root.EntityPath + "?parent=" + parentId);
            }

            public static List<EntityStyle> GetALLEntityStyles()
            {
                return GetListData<EntityStyle>(Cmds.root.EntityStylePath ?? "");
            }

            public static List<EntityStyle> GetEntityStyleByEntityId(int entityId)
            {
                return GetListData<EntityStyle>(Cmds.root.EntityStylePath + "?entity=" + entityId);
            }

            public static bool DownloadEntityStyleThumbnail(EntityStyle entityStyle, string tmpFileName)
            {
                bool returnValue = false;

                DownloadUrl url = GetData2<DownloadUrl>(Cmds.root.EntityStylePath + entityStyle.Id + "/url/");
                if (url != null && RESTClient.DownLoadFile(ServerArgs.WorkServerWitkoutSplash() + url.Url, tmpFileName))
                {
                    returnValue = true;
                }
                return returnValue;
            }

            /// <summary>
            /// Creates or updates the record found by object name and then uploads the file to it
            /// as the form field "file". An existing record receives the caller's entityObject
            /// through PUT at the found Id. A reply that names no file throws an Exception naming
            /// the object.
            /// </summary>
            public static void UploadEntityObject(EntityObject entityObject, string file, string folderName)
            {
                EntityObject newEntityObject = FindByName(entityObject.Object_Name);
                if (newEntityObject == null)
                {
                    newEntityObject = JsonConvert.DeserializeObject<EntityObject>(
                        JsonData(Cmds.root.EntityObjectPath ?? "", HttpVerb.POST, JsonConvert.SerializeObject(entityObject, Formatting.Indented)));
                }
                else
                {
                    newEntityObject = JsonConvert.DeserializeObject<EntityObject>(
                        JsonData(Cmds.root.EntityObjectPath + newEntityObject.Id + "/", HttpVerb.PUT, JsonConvert.SerializeObject(entityObject, Formatting.Indented)));
                }

                string apiUrl = Cmds.root.EntityObjectPath + newEntityObject.Id + "/upload/";

                UploadFileDataResult result = JsonConvert.DeserializeObject<UploadFileDataResult>(
                    NetDifference.Upload(file, apiUrl, Cmds.loginUser.LoginInfoDetails.Token, "file").Result);

                if (result == null || string.IsNullOrEmpty(result.File))
                {
                    throw new Exception(entityObject.Object_Name + "模板上传失败!");
                }
            }

            /// <summary>
            /// Expects the record to exist already; FindByName returns null otherwise, and reading
            /// its Id then throws NullReferenceException.
            /// </summary>
            public static void UploadEntityObject2(string objectName, string file)
            {
                EntityObject newEntityObject = FindByName(objectName);
                string apiUrl = Cmds.root.EntityObjectPath + newEntityObject.Id + "/upload/";

                UploadFileDataResult result = JsonConvert.DeserializeObject<UploadFileDataResult>(
                    NetDifference.Upload(file, apiUrl, Cmds.loginUser.LoginInfoDetails.Token, "file").Result);

                if (result == null || string.IsNullOrEmpty(result.File))
                {
                    throw new Exception(objectName + "图元上传失败!");
                }
            }

            /// <summary>
            /// Sends the thumbnail as the form field "file" with the login token; the reply is not
            /// read here.
            /// </summary>
            public static void UploadEntityStyleThumbnil(EntityStyle style, string file)
            {
                string apiUrl = Cmds.root.EntityStylePath + style.Id + "/upload/";
                NetDifference.Upload(file, apiUrl, Cmds.loginUser.LoginInfoDetails.Token, "file");
            }
        }
    }
}
