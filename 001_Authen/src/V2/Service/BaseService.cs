/*
 * Base for services that look up a file-data record by title and download its content into a
 * folder. Download chains two steps. GetByFileNameBase asks the server for records matching the
 * URL-encoded title and keeps the first one. GetFileDataBase turns that record's Uuid into a
 * download URL and saves the file under a fresh name. CertificateService uses IsFileLocked before
 * it overwrites a local certificate.
 */
using System.IO;
using System.Text;
using System.Web;
using static Authen.V2.Contants;

namespace Authen.V2.Service
{
    public class BaseService
    {
        /// <summary>
        /// 检测文件是否被占用
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        protected bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // An exclusive read-write open succeeds only when no other handle is open.
                // FileNotFoundException derives from IOException, so a missing file also reports
                // true; other exceptions, such as UnauthorizedAccessException, propagate to the
                // caller.
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }

            }
            return false;
        }
        /// <summary>
        /// 根据文件名称获取数据
        /// </summary>
        /// <param name="sealName"></param>
        /// <returns></returns>
        public RESTAPI.FileData GetByFileNameBase(string sealName)
        {
            RESTAPI.FileData fileData = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            // A limit of int.MaxValue asks for every match in one page, for example
            // offset=0&limit=2147483647&title=a+b for the name "a b".
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue)).Append("&");
            sb.Append(string.Format("{0}={1}", "title", HttpUtility.UrlEncode(sealName)));
            var fileDataRes = ServerArgs.FileDataManager.GetPagedDataFile(sb);
            if (fileDataRes != null && fileDataRes.Results != null && fileDataRes.Count > 0)
            {
                fileData = fileDataRes.Results[0];
            }
            return fileData;
        }
        /// <summary>
        /// 根据文件对象下载数据
        /// </summary>
        /// <param name="fileData"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string GetFileDataBase(RESTAPI.FileData fileData, string filePath)
        {
            string localFile = string.Empty;
            if (fileData != null)
            {
                string url = ServerArgs.GetFileUrl(Cmds.root.DataPath + fileData.Uuid + "/url/");
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                // Path.GetTempFileName creates an empty file in the system temp folder. Only its
                // generated name is reused here, which gives a unique name inside filePath.
                string fileName = Path.Combine(filePath, Path.GetFileName(Path.GetTempFileName()));
                if (RESTClient.DownLoadFile(url, fileName))
                {
                    localFile = fileName;
                }
            }
            // Returns an empty string when no record was found or when the download did not
            // succeed.
            return localFile;
        }
        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="filePath">路径</param>
        /// <returns></returns>
        public string Download(string name, string filePath)
        {
            RESTAPI.FileData fileData = GetByFileNameBase(name);
            return GetFileDataBase(fileData, filePath);
        }
    }
}
