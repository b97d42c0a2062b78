/*
 * Finds frame files on a file-data server, either by sub-type or by title, and downloads a file's
 * content into a local directory. Both lookups build the same query string: the type field, offset
 * 0, limit Int32.MaxValue and one filter. They pass it to
 * ServerArgs.FileDataManager.GetPagedDataFile. DownloadFrame chains the title lookup with
 * GetFileData.
 */
using Authen.RESTAPI;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.IO;
using Contants = Authen.V2.Contants;
namespace Authen.V2.Service
{
 public class FrameService:BaseService
 {

     /// <summary>
     /// Sent as the "type" query parameter by both lookups and never reassigned in this class.
     /// </summary>
     private int type=1;

     public List<FileData> GetBySubType(Contants.FrameType frameType)
     {
         List<FileData> data=null;
         StringBuilder sb = new StringBuilder();
         sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
         sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
         sb.Append(string.Format("{0}={1}", "limit", Int32.MaxValue)).Append("&");
         sb.Append(string.Format("{0}={1}", "sub_type", (int)frameType));

         ListedFileData list = ServerArgs.FileDataManager.GetPagedDataFile(sb);
         // Yields null, not an empty list, when the response, its results or its count is missing
         // or zero.
         if (list != null && list.Results != null && list.Count > 0)
         {
             data = list.Results;
         }
         return data;
     }
     public FileData GetByFileName(string sealName)
     {
         FileData data = null;
         StringBuilder sb = new StringBuilder();
         sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
         sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
         sb.Append(string.Format("{0}={1}", "limit", Int32.MaxValue)).Append("&");
         // The title is URL-encoded so that spaces or an '&' cannot split the query string.
         sb.Append(string.Format("{0}={1}", "title", HttpUtility.UrlEncode(sealName)));
         ListedFileData list = ServerArgs.FileDataManager.GetPagedDataFile(sb);
         if (list != null && list.Results != null && list.Count > 0)
         {
             // When several files share the title, only the first result is returned.
             data = list.Results[0];
         }
         return data;
     }
     public string GetFileData(FileData fileData, string filePath)
     {
         string fileFullName = string.Empty;
         if (fileData != null)
         {
             string url = ServerArgs.GetFileUrl(Cmds.root.DataPath + fileData.Uuid + "/url/");
             if (!Directory.Exists(filePath))
             {
                 Directory.CreateDirectory(filePath);
             }
             // GetTempFileName creates a file in the system temp folder, and only its generated
             // name is reused here, giving the download a distinct name inside filePath.
             string tempPath = Path.Combine(filePath, Path.GetFileName(Path.GetTempFileName()));
             bool result = RESTClient.DownLoadFile(url, tempPath);
             if (result)
             {
                 fileFullName = tempPath;
             }
         }
         // An empty string means fileData was null or the download reported failure.
         return fileFullName;
     }

     public string DownloadFrame(string name, string filePath)
     {
         FileData fileData = GetByFileName(name);
         return GetFileData(fileData, filePath);
     }
 }
}
