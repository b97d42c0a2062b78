/*
 * Stores digital certificates as file-data records of type DigitCertificate: one root certificate
 * under sub_type Company and per-user certificates under Personal. Lookups query by type, sub_type
 * and title and keep the first match; downloads turn a record's Uuid into a file URL. Uploading
 * takes two steps. A record is created first with ServerArgs.AddFileData, and its Uuid then names
 * the upload endpoint that receives the bytes, so the record must exist before
 * UpdateRootCertificate or UpdatePersonalCertificate is called. Uploads block on
 * NetDifference.Upload and throw when the reply has no file value.
 */
using Authen.V2.Migration;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using static Authen.V2.Contants;

namespace Authen.V2.Service
{
    public class CertificateService : BaseService
    {
        /// <summary>
        /// Fixed title of the root certificate record, also used as the temp file name in
        /// UpdateRootCertificate.
        /// </summary>
        private readonly string rootCerfificateName = "sylenor_root_ca.pfx";
        /// <summary>
        /// Type 2 for every query and record in this class; the sub_type fields select 1 for
        /// personal certificates and 0 for the root certificate.
        /// </summary>
        private readonly int type = (int)MigrationFileType.DigitCertificate;
        private readonly int personalSubType = (int)DigitCertificateType.Personal;
        private int companySubType = (int)DigitCertificateType.Company;
        /// <summary>
        /// 获得根证书信息
        /// </summary>
        /// <returns></returns>
        public RESTAPI.FileData GetRootCertificateInfo()
        {
            RESTAPI.FileData fileData = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
            sb.Append(string.Format("{0}={1}", "sub_type", companySubType)).Append("&");
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue)).Append("&");
            // The title is a fixed constant appended without URL encoding, so the query reads
            // type=2&sub_type=0&offset=0&limit=2147483647&title= followed by that name.
            sb.Append(string.Format("{0}={1}", "title", rootCerfificateName));
            var fileDataRes = ServerArgs.FileDataManager.GetPagedDataFile(sb);
            if (fileDataRes != null && fileDataRes.Results != null && fileDataRes.Count > 0)
            {
                fileData = fileDataRes.Results[0];
            }
            return fileData;
        }
        /// <summary>
        /// 获得个人证书信息
        /// </summary>
        /// <returns></returns>
        public RESTAPI.FileData GetPersonalCertificateInfo(string personCertificateName)
        {
            RESTAPI.FileData fileData = null;
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}={1}", "type", type)).Append("&");
            sb.Append(string.Format("{0}={1}", "sub_type", (int)DigitCertificateType.Personal)).Append("&");
            sb.Append(string.Format("{0}={1}", "offset", 0)).Append("&");
            sb.Append(string.Format("{0}={1}", "limit", int.MaxValue)).Append("&");
            // Unlike the root lookup, the caller's name is URL-encoded before it joins the query.
            sb.Append(string.Format("{0}={1}", "title", HttpUtility.UrlEncode(personCertificateName)));
            var fileDataRes = ServerArgs.FileDataManager.GetPagedDataFile(sb);
            if (fileDataRes != null && fileDataRes.Results != null && fileDataRes.Count > 0)
            {
                fileData = fileDataRes.Results[0];
            }
            return fileData;
        }
        /// <summary>
        /// 根据证书信息下载证书数据
        /// </summary>
        /// <param name="fileData"></param>
        /// <returns></returns>
        public string GetRootCertificateFileData(RESTAPI.FileData fileData)
        {
            string localFile = string.Empty;
            if (fileData != null)
            {
                string url = ServerArgs.GetFileUrl(Cmds.root.DataPath + fileData.Uuid + "/url/");
                // Downloads over the empty file Path.GetTempFileName just created, so the result
                // lands in the system temp folder with a .tmp name; nothing in this method deletes
                // it.
                string fileName = Path.GetTempFileName();
                if (RESTClient.DownLoadFile(url, fileName))
                {
                    localFile = fileName;
                }
            }
            return localFile;
        }
        /// <summary>
        /// 获取个人证书
        /// </summary>
        /// <param name="fileData"></param>
        /// <param name="localSaveFileName">本程路径</param>
        /// <returns></returns>
        public string GetPersonalCertificateFileData(RESTAPI.FileData fileData, string localSaveFileName)
        {
            string localFile = string.Empty;
            if (fileData != null)
            {
                string url = ServerArgs.GetFileUrl(Cmds.root.DataPath + fileData.Uuid + "/url/");

                FileInfo fileInfo = new FileInfo(localSaveFileName);
                // Creates the parent folder first so the download can write localSaveFileName even
                // inside a new directory.
                if (!fileInfo.Directory.Exists)
                {
                    Directory.CreateDirectory(fileInfo.DirectoryName);
                }
                var fileName = localSaveFileName;
                // Three cases. If there is no local file, IsFileLocked reports true but
                // File.Exists is false, so the file is downloaded. A file that can be opened
                // exclusively is overwritten by a new download. A file held open elsewhere is left
                // alone and its path is returned, so the caller gets the existing copy.
                if (!IsFileLocked(fileInfo) || !File.Exists(localSaveFileName))
                {
                    if (RESTClient.DownLoadFile(url, fileName))
                    {
                        localFile = fileName;
                    }
                }
                else
                {
                    localFile = fileName;
                }
            }
            return localFile;
        }
        /// <summary>
        /// 创建根证书
        /// </summary>
        /// <returns></returns>
        public RESTAPI.FileData CreateRootCertificateInfo()
        {
            // Tool stores the ModuleType.DigitSign description; First succeeds as long as
            // DigitSign remains in ModuleType.
            var mkv = EnumsHelper.GetEnumValues<ModuleType>().First(f => f.Key == (int)ModuleType.DigitSign);
            // Creates only the record. The certificate bytes are sent later by
            // UpdateRootCertificate to the Uuid of the returned record.
            return ServerArgs.AddFileData(new RESTAPI.FileData
            {
                Title = rootCerfificateName,
                Tool = mkv.Value,
                Type = type,
                SubType = companySubType,
                DateUploaded = DateTime.Now
            });
        }
        /// <summary>
        /// 下载企业证书
        /// </summary>
        /// <returns></returns>
        public string DownloadRootCertificate()
        {
            RESTAPI.FileData fileData = GetRootCertificateInfo();

            // Returns an empty string when the root record does not exist or its download did not
            // succeed.
            return GetRootCertificateFileData(fileData);
        }
        /// <summary>
        /// 下载个人证书
        /// </summary>
        /// <param name="personCertificateName">个人证书名称</param>
        /// <param name="localSaveFileName"></param>
        /// <returns></returns>
        public bool DownloadPeronalCertificate(string personCertificateName, string localSaveFileName)
        {
            RESTAPI.FileData fileData = GetPersonalCertificateInfo(personCertificateName);
            string personalFile = GetPersonalCertificateFileData(fileData, localSaveFileName);
            // Also true when an existing locked file was reused without downloading.
            return !string.IsNullOrEmpty(personalFile);
        }
        /// <summary>
        /// 新建并上传个人证书
        /// </summary>
        public void CreateAndUploadPersonalCertificate(string personalCertificateName, string certificateFileName, int owner)
        {
            // Any old record with this name is deleted once the new upload succeeds, so each name
            // has at most one personal record.
            RESTAPI.FileData oldfileData = GetPersonalCertificateInfo(personalCertificateName);
            // Keeps the earlier record, because oldfileData is reused below for the new one.
            RESTAPI.FileData previousFileData = oldfileData;

            string tmpFile = Path.GetTempFileName();
            var mkv = EnumsHelper.GetEnumValues<ModuleType>().First(f => f.Key == (int)ModuleType.DigitSign);
            oldfileData = new RESTAPI.FileData
            {
                Title = personalCertificateName,
                Tool = mkv.Value,
                Type = type,
                SubType = personalSubType,
                DateUploaded = DateTime.Now,
                Owner = owner
            };
            // The returned record replaces the local object, so the upload targets the server's
            // Uuid.
            oldfileData = ServerArgs.AddFileData(oldfileData);
            // Throws if the upload fails; the new record is then removed and the old one is kept.
            try
            {
                UpdatePersonalCertificate(oldfileData, certificateFileName);
            }
            catch
            {
                if (oldfileData != null)
                {
                    ServerArgs.DeleteFileData(oldfileData);
                }
                throw;
            }
            // Reached only after a successful upload; the earlier record is then removed so the
            // title lookup finds the new one.
            if (previousFileData != null)
            {
                ServerArgs.DeleteFileData(previousFileData);
            }
        }
        /// <summary>
        /// 上传企业证书
        /// </summary>
        /// <param name="fileData"></param>
        /// <param name="certificate"></param>
        /// <param name="rootPwd"></param>
        /// <returns></returns>
        public void UpdateRootCertificate(RESTAPI.FileData fileData, X509Certificate2 certificate, string rootPwd)
        {
            // A fixed temp path, so concurrent calls overwrite the same file. The file is deleted
            // after the upload.
            string tmpFile = Path.Combine(Path.GetTempPath(), rootCerfificateName);
            // Exports the certificate as PFX protected by rootPwd. These bytes are what the upload
            // sends, so the same password is needed to open the stored file.
            byte[] oldPfxData = certificate.Export(X509ContentType.Pfx, rootPwd); ;
            string jsonStr;
            try
            {
                File.WriteAllBytes(tmpFile, oldPfxData);
                var url = Cmds.root.DataPath + fileData.Uuid + "/upload/";
                // .Result blocks until the upload task ends. If the task faults, an
                // AggregateException is thrown here, and the finally block still removes the temp
                // file.
                jsonStr = NetDifference.Upload(tmpFile, url, Cmds.loginUser.LoginInfoDetails.Token, "file").Result;
            }
            finally
            {
                if (File.Exists(tmpFile))
                {
                    File.Delete(tmpFile);
                }
            }
            // A reply without a file value counts as failure; the record created beforehand is
            // left unchanged.
            var uploadFileDataResult = JsonConvert.DeserializeObject<RESTAPI.UploadFileDataResult>(jsonStr);
            if (uploadFileDataResult == null || string.IsNullOrEmpty(uploadFileDataResult.File))
            {
                throw new Exception("根证书上传失败!");
            }
        }
        /// <summary>
        /// 上传个人证书
        /// </summary>
        /// <param name="fileData"></param>
        /// <param name="tmpFile"></param>
        /// <returns></returns>
        public void UpdatePersonalCertificate(RESTAPI.FileData fileData, string tmpFile)
        {
            // Sends the caller's file as it is under the form field "file", without making a temp
            // copy, so that file must exist and be readable.
            var url = Cmds.root.DataPath + fileData.Uuid + "/upload/";
            var jsonStr = NetDifference.Upload(tmpFile, url, Cmds.loginUser.LoginInfoDetails.Token, "file").Result;
            var uploadFileDataResult = JsonConvert.DeserializeObject<RESTAPI.UploadFileDataResult>(jsonStr);
            if (uploadFileDataResult == null || string.IsNullOrEmpty(uploadFileDataResult.File))
            {
                throw new Exception("个人证书上传失败!");
            }
        }
    }
}
