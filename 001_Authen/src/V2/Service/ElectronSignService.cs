/*
 * Reads electronic-signature records (type 0) from the server and downloads their content. It does
 * not derive from BaseService and repeats the lookup and download steps itself. GetByFileName
 * finds the first record with the URL-encoded title, and GetFileData saves that record's content
 * under a unique name in the given folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;

namespace Authen.V2.Service
{
    /// <summary>
    /// 电子签名Service
    /// </summary>
    public class ElectronSignService
    {
        private int type = (int)Contants.MigrationFileType.ElectronSign;
        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns></returns>
        public List<RESTAPI.FileData> GetAll()
        {
            // Stays null when nothing matches, so callers must check for null rather than for an
            // empty list.
            List<RESTAPI.FileData> list = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            // No title or sub_type filter: every type 0 record is requested in one page of up to
            // int.MaxValue.
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue));
            var fileData = ServerArgs.FileDataManager.GetPagedDataFile(sb);
            if (fileData != null && fileData.Results != null && fileData.Count > 0)
            {
                list = fileData.Results;
            }
            return list;
        }
        /// <summary>
        /// 根据名称查找数据
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RESTAPI.FileData GetByFileName(string name)
        {
            RESTAPI.FileData fileData = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue)).Append("&");
            sb.Append(string.Format("{0}={1}", "title", HttpUtility.UrlEncode(name)));
            var fileDataRes = ServerArgs.FileDataManager.GetPagedDataFile(sb);
            if (fileDataRes != null && fileDataRes.Results != null && fileDataRes.Count > 0)
            {
                fileData = fileDataRes.Results[0];
            }
            return fileData;
        }
        /// <summary>
        /// 根据模型获取文件
        /// </summary>
        /// <param name="fileData"></param>
        /// <returns></returns>
        public string GetFileData(RESTAPI.FileData fileData, string filePath)
        {
            string localFile = string.Empty;
            if (fileData != null)
            {
                string url = ServerArgs.GetFileUrl(Cmds.root.DataPath + fileData.Uuid + "/url/");
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                // Only the name generated by Path.GetTempFileName is used, placed under filePath,
                // for example tmp3F2A.tmp.
                string fileName = Path.Combine(filePath, Path.GetFileName(Path.GetTempFileName()));
                if (RESTClient.DownLoadFile(url, fileName))
                {
                    localFile = fileName;
                }
            }
            return localFile;
        }

        /// <summary>
        /// Looks up the title among type 0 records and downloads the match. Returns the saved path,
        /// or an empty string when nothing was found or saved.
        /// </summary>
        public string DownloadSeal(string name, string filePath)
        {
            RESTAPI.FileData fileData = GetByFileName(name);
            return GetFileData(fileData, filePath);
        }
    }
}
