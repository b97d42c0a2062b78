/*
 * Persists program settings in an INI file under the user's local application data folder and
 * reads them back through the Win32 profile-string API. IniFileHandler wraps that API for one file
 * path. XYConfigurationManager owns a handler and exposes the Domain and SqlServer values of the
 * [Product] section. RegistryHelper opens keys under HKEY_LOCAL_MACHINE.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace Authen.V2;

public class IniFileHandler
{
    private string iniPath;

    /// <summary>
    /// Creates the file's folder if it is missing. The file itself is left to the caller.
    /// </summary>
    public IniFileHandler(string filePath)
    {
        //创建文件存储的目录
        string folderPath = Path.GetDirectoryName(filePath);
        if (!Directory.Exists(folderPath))
        {
            Directory.CreateDirectory(folderPath)             ;
        }

        iniPath = filePath;
    }

    public void Write(string section, string key, string value)
    {
        WritePrivateProfileString(section, key, value, iniPath);
    }

    /// <summary>
    /// Returns "" for a missing section or key. A longer value comes back cut to fit the
    /// 255-character buffer, which also holds the terminating null.
    /// </summary>
    public string Read(string section, string key)
    {
        StringBuilder sb = new StringBuilder(255);
        GetPrivateProfileString(section, key, "", sb, 255, iniPath);
        return sb.ToString();
    }

    /// <summary>
    /// Setting a new path does not create that path's folder.
    /// </summary>
    public string IniPath {
        get{ return iniPath; }
        set { iniPath = value; }
    }

    #region 引用Win32方法
    [DllImport("kernel32")]
    private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
    #endregion
}

public class RegistryHelper
{
    public static Microsoft.Win32.RegistryKey GetRegistryKey()
    {
        return GetRegistryKey(null);
    }
    /// <summary>
    /// Picks the 64-bit registry view on a 64-bit OS and the 32-bit view otherwise. With a path, it
    /// opens that subkey for writing and returns null if it does not exist. Without a path, it
    /// returns the base key itself.
    /// </summary>
    public static Microsoft.Win32.RegistryKey GetRegistryKey(string keyPath)
    {
        Microsoft.Win32.RegistryKey softKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, 
            Environment.Is64BitOperatingSystem ? Microsoft.Win32.RegistryView.Registry64 : Microsoft.Win32.RegistryView.Registry32);        
         if (!string.IsNullOrEmpty(keyPath))
         {
             return softKey.OpenSubKey(keyPath, true);
         }
         return softKey;      
    }
}

/// <summary>
/// 系统相关配置文件管理
/// </summary>
public class XYConfigurationManager
{
    private static XYConfigurationManager _manager = null;
    private static object _locker = new object();
    public static XYConfigurationManager Instance
    {
        get
        {
            lock (_locker)
            {
                if (_manager == null)
                {
                    _manager = new XYConfigurationManager();
                }
                return _manager;
            }
        }
    }

    private string _fullConfigurationFileName = string.Empty;
    /// <summary>
    /// Ini文件处理器
    /// </summary>
    private IniFileHandler _iniHanlder;
    private string _cachedDomain = string.Empty;
    public string _httpInternetWorkServer = "https://workbi.example"; 

    /// <summary>
    /// Builds the file path and lets the handler create its folder. It then creates an empty file
    /// if none exists, disposing the stream at once so no handle stays open.
    /// </summary>
    public XYConfigurationManager()
    {
        _fullConfigurationFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"welneza\AlviLio.ini");
        _iniHanlder = new IniFileHandler(_fullConfigurationFileName);

        if (!File.Exists(_fullConfigurationFileName))
        {
            File.Create(_fullConfigurationFileName).Dispose();
        }
    }

    public string GetDomain()
    {
        // The [Product] Domain value that SetDomain writes wins; it is read once and kept until
        // the next SetDomain.
        if (string.IsNullOrEmpty(_cachedDomain)) _cachedDomain = _iniHanlder.Read("Product", "Domain");
        // When the INI has no Domain, the cache stays empty, so each call rereads the file and
        // then falls back.
        if (!string.IsNullOrEmpty(_cachedDomain)) return _cachedDomain;
        // Falls back to the anonymous work-server URL minus its last character, for example
        // dropping a trailing slash.
        return ServerArgs.GetWorkServerUrlAnonymous().Substring(0, ServerArgs.GetWorkServerUrlAnonymous().Length-1);
    }

    /// <summary>
    /// The [Product] SqlServer value beside Domain: the data source of the SQL Server reached over the
    /// internet (host or host,port), or "" when it is not set.
    /// </summary>
    public string GetSqlServer() => _iniHanlder.Read("Product", "SqlServer");

    /// <summary>
    /// Null or empty input is ignored. Otherwise the cache is cleared so the next GetDomain reads
    /// the new value.
    /// </summary>
    public void SetDomain(string domainInfo)
    {
        if (!string.IsNullOrEmpty(domainInfo))
        {
            _iniHanlder.Write("Product", "Domain", domainInfo);
            this._cachedDomain = string.Empty;
        }
    }
}
