/*
 * Reads production-flow records (type XYProductionFlow, 6) filtered by a ProductionFlowType
 * sub_type, either as a list or as the first record with a given title. It then downloads a record
 * into a folder. Download chains the titled lookup with GetFileData, and DownloadXYMatrixl does
 * the same for the fixed XY-Matrix drawing under the DiagramStage sub_type.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;

namespace Authen.V2.Service
{
    /// <summary>
    /// 协奕生产流程
    /// </summary>
    public class XYProductionService : BaseService
    {
        private int type = (int)Contants.MigrationFileType.XYProductionFlow;
        private int diagramStageSubType = (int)Contants.ProductionFlowType.DiagramStage;

        /// <summary>
        /// 根据子类型查询数据
        /// </summary>
        /// <param name="subType"></param>
        /// <returns></returns>
        public List<RESTAPI.FileData> GetBySubType(Contants.ProductionFlowType subType)
        {
            List<RESTAPI.FileData> list = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue)).Append("&");
            // DiagramStage is the only sub_type, so this sends sub_type=0; the result is null when
            // nothing matches.
            sb.Append(string.Format("{0}={1}", "sub_type", (int)subType));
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
        /// <param name="subType"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public RESTAPI.FileData GetBySubType(Contants.ProductionFlowType subType, string fileName)
        {
            RESTAPI.FileData fileData = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue)).Append("&");
            sb.Append(string.Format("{0}={1}", "sub_type", (int)subType)).Append("&");
            // The title is appended without URL encoding, and both sub_type and title must match,
            // for example type=6&offset=0&limit=2147483647&sub_type=0&title=XY-Matrix.dwg.
            sb.Append(string.Format("{0}={1}", "title", fileName));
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
                // The record's title is not used for the local name. The download gets a unique
                // .tmp name from Path.GetTempFileName, placed under filePath.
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
        /// <param name="subType"></param>
        /// <param name="fileName"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string Download(Contants.ProductionFlowType subType, string fileName, string filePath)
        {
            RESTAPI.FileData fileData = GetBySubType(subType, fileName);
            // Returns an empty string when no record matches both sub_type and title, or when the
            // download fails.
            return GetFileData(fileData, filePath);
        }

        /// <summary>
        /// Block name without the extension. DownloadXYMatrixl looks up a literal title with ".dwg"
        /// appended, so the two must be kept in step by hand.
        /// </summary>
        public const string XY_MATRIX_BLOCK_NAME = "XY-Matrix";
        /// <summary>
        /// XY-矩阵 块下载
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string DownloadXYMatrixl(string filePath)
        {
            // Always uses the DiagramStage sub_type; returns the saved path or an empty string.
            RESTAPI.FileData fileData = GetBySubType(Contants.ProductionFlowType.DiagramStage, "XY-Matrix.dwg");
            return GetFileData(fileData, filePath);
        }
    }
}
