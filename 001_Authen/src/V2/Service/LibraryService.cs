/*
 * Queries picture-library records (type 4) by library sub_type, by sub_type plus a second-level
 * folder stored in each record's Comment, or by title. It also downloads a record's content into a
 * folder. Every lookup asks for all matches in one page. The list queries return null when nothing
 * matches, while GetCategoryBySubType returns an empty list. Download chains the title lookup with
 * GetFileData, which follows the same steps as BaseService.GetFileDataBase.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using static Authen.V2.Contants;

namespace Authen.V2.Service
{
    /// <summary>
    /// 图库Service
    /// </summary>
    public class LibraryService : BaseService
    {
        private int type = (int)MigrationFileType.Library;
        /// <summary>
        /// 根据子类型获取数据
        /// </summary>
        /// <param name="librarType">LibrarType枚举类型</param>
        /// <returns></returns>
        public List<RESTAPI.FileData> GetBySubType(LibraryType librarType)
        {
            List<RESTAPI.FileData> list = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue)).Append("&");
            // sub_type is the LibraryType number; for example, Water gives sub_type=2.
            sb.Append(string.Format("{0}={1}", "sub_type", (int)librarType));
            var fileData = ServerArgs.FileDataManager.GetPagedDataFile(sb);
            if (fileData != null && fileData.Results != null && fileData.Count > 0)
            {
                list = fileData.Results;
            }
            return list;
        }
        /// <summary>
        /// 根据子类型及二级目录名称获取数据
        /// </summary>
        /// <param name="librarType">LibrarType枚举类型</param>
        /// <returns></returns>
        public List<RESTAPI.FileData> GetBySubType(LibraryType librarType, string comment)
        {
            List<RESTAPI.FileData> list = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue)).Append("&");
            // The comment value is appended as given, without URL encoding, unlike the title in
            // GetByFileName.
            sb.Append(string.Format("{0}={1}", "comment", comment)).Append("&");
            sb.Append(string.Format("{0}={1}", "sub_type", (int)librarType));
            var fileData = ServerArgs.FileDataManager.GetPagedDataFile(sb);
            if (fileData != null && fileData.Results != null && fileData.Count > 0)
            {
                list = fileData.Results;
            }
            return list;
        }
        /// <summary>
        /// 获取子分类
        /// </summary>
        /// <param name="librarType"></param>
        /// <returns></returns>
        public List<string> GetCategoryBySubType(LibraryType librarType)
        {
            // Starts as an empty list, so callers never get null even when the server returns
            // nothing.
            List<string> category = new List<string>();
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue)).Append("&");
            sb.Append(string.Format("{0}={1}", "sub_type", (int)librarType));
            var fileData = ServerArgs.FileDataManager.GetPagedDataFile(sb);
            if (fileData != null && fileData.Results != null && fileData.Count > 0)
            {
                // One entry per distinct Comment, sorted with the default string comparer. A null
                // Comment is kept once and sorts first; for comments B, A, B the result is A, B.
                category = fileData.Results.Select(f => f.Comment).Distinct().OrderBy(d => d).ToList();
            }
            return category;
        }
        /// <summary>
        /// 根据名称获取数据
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
            // Filters only by type and title; sub_type is not sent, so a record with the same name
            // in any library category can match, and the first one is returned.
            sb.Append(string.Format("{0}={1}", "title", HttpUtility.UrlEncode(name)));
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
                // Borrows a unique name from Path.GetTempFileName and places the download under
                // filePath.
                string fileName = Path.Combine(filePath, Path.GetFileName(Path.GetTempFileName()));
                if (RESTClient.DownLoadFile(url, fileName))
                {
                    localFile = fileName;
                }
            }
            return localFile;
        }
        /// <summary>
        /// 根据名称下载数据
        /// </summary>
        /// <param name="name"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string Download(string name, string filePath)
        {
            RESTAPI.FileData fileData = GetByFileName(name);
            // Returns an empty string when the name matches no record or the download fails.
            return GetFileData(fileData, filePath);
        }
    }
}
