/*
 * Reads seal records (type 3) from the server, either all seals of one SealType or the first
 * record with a given title. It downloads a record's content into a folder under a unique name.
 * DownloadSeal chains the title lookup with GetFileData. The class derives from BaseService but
 * keeps its own copies of these two steps.
 */
namespace Authen.V2.Service
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Web;
    using static Authen.V2.Contants;
    /// <summary>
    /// 签章Service
    /// </summary>
    public class SealService : BaseService
    {
        private int type = (int)MigrationFileType.Seal;
        /// <summary>
        /// 根据子类型查询数据
        /// </summary>
        /// <param name="sealType"></param>
        /// <returns></returns>
        public List<RESTAPI.FileData> GetBySubType(SealType sealType)
        {
            List<RESTAPI.FileData> list = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue)).Append("&");
            // SealType aliases share numbers, so Plot and ResultStamp both send sub_type=0 and
            // return the same list; the result is null when nothing matches.
            sb.Append(string.Format("{0}={1}", "sub_type", (int)sealType));
            var fileData = ServerArgs.FileDataManager.GetPagedDataFile(sb);
            if (fileData != null && fileData.Results != null && fileData.Count > 0)
            {
                list = fileData.Results;
            }
            return list;
        }
        /// <summary>
        /// 根据名称获取数据
        /// </summary>
        /// <param name="sealName"></param>
        /// <returns></returns>
        public RESTAPI.FileData GetByFileName(string sealName)
        {
            RESTAPI.FileData fileData = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue)).Append("&");
            // The seal name is appended without URL encoding, unlike
            // BaseService.GetByFileNameBase. No sub_type is sent, so the first type 3 record with
            // that title is returned whatever its SealType.
            sb.Append(string.Format("{0}={1}", "title", sealName));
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
                if (!System.IO.Directory.Exists(filePath))
                {
                    System.IO.Directory.CreateDirectory(filePath);
                }
                // The temp name only supplies a unique file name; the content is written under
                // filePath.
                string fileName = System.IO.Path.Combine(filePath, System.IO.Path.GetFileName(System.IO.Path.GetTempFileName()));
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
        /// <param name="sealName"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string DownloadSeal(string sealName, string filePath)
        {
            RESTAPI.FileData fileData = GetByFileName(sealName);
            // Returns an empty string when no seal has that name or the download did not succeed.
            return GetFileData(fileData, filePath);
        }
    }
}
