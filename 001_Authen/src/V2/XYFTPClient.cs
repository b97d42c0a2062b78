/*
 * Moves files between this machine and one FTP server through FtpWebRequest, with server and login
 * values taken from ServerArgs. A shared client is created on first access and, while being built,
 * lists the server root to keep a snapshot of top-level names. Upload and Delete check a target
 * folder against that snapshot, try to create the folder when it is missing, then refresh the
 * snapshot; Download skips that check. The public operations return true on success and put the
 * exception message into errMsg on failure.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Net.WebSockets;
using System.Linq;

namespace Authen.V2
{
    public class XYFTPClient
    {
        private static XYFTPClient _ftpClient = null;

        private const string LocalftpServerIP = ""; 
        private const string LocalftpUserID = ""; 
        private const string LocalftpPassword = ""; 
        private string _ftpServerIP;
        private string _ftpUserID;
        private string _ftpPassword;

        private string[] _directories;

        private readonly static object _locker = new object();
        /// <summary>
        /// Server, login and password are read from ServerArgs only when the first instance is
        /// built. Later changes to those values do not reach it.
        /// </summary>
        public static XYFTPClient Instance
        {
            get
            {
                lock (_locker)
                {
                    if (_ftpClient == null)
                    {
                        var ftpServerIP = $"{Authen.ServerArgs.LANMEREX_WORK_FTP_URL}";
                        var ftpUserID = $"{Authen.ServerArgs.LANMEREX_WORK_FTP_LOGIN}";
                        var ftpPassword = $"{Authen.ServerArgs.LANMEREX_WORK_FTP_PWD}";
                        _ftpClient = new XYFTPClient(ftpServerIP, ftpUserID, ftpPassword);
                    }
                    return _ftpClient;
                }
            }
        }

        private XYFTPClient(string ftpServerIP, 
            string ftpUserId, 
            string ftpPassword)
        {
            _ftpServerIP = ftpServerIP;
            _ftpUserID = ftpUserId;
            _ftpPassword = ftpPassword;
            // Takes the root snapshot straight away, so construction makes a network call. A
            // failed listing leaves _directories null.
            _directories = GetDirectoryList();
        }
        /// <summary>
        /// 上传文件到ftp服务
        /// </summary>
        /// <param name="filename"></param>
        public bool Upload(string filename, ref string errMsg, string folderName = "")
        {
            bool result = false;
            if(!string.IsNullOrEmpty(folderName) && !_directories.Contains(folderName))
            {
                // Tries once; if the folder already exists but was missing from the snapshot, the
                // attempt fails and the upload goes ahead.
                MakeDir(folderName);

                _directories = GetDirectoryList();
            }

            FileInfo fileInfo = new FileInfo(filename);
            // Only the local file's name is used on the server, so C:\data\a.txt uploads as a.txt
            // in the root or in folderName.
            string uri = "ftp://" + _ftpServerIP + "/" + fileInfo.Name;

            if(!string.IsNullOrEmpty(folderName))
            {
                uri = "ftp://" + _ftpServerIP + "/" + folderName + "/" + fileInfo.Name;
            }
            FtpWebRequest reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(uri));
            // Uses passive mode, a 30-second timeout and binary transfer, and closes the
            // connection after the request.
            reqFTP.UsePassive = true;
            reqFTP.Timeout = 30000;
            reqFTP.Credentials = new NetworkCredential(_ftpUserID, _ftpPassword);
            reqFTP.KeepAlive = false;
            reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
            reqFTP.UseBinary = true;
            // ContentLength is the full local file size, sent in 20480-byte chunks by the loop
            // below.
            reqFTP.ContentLength = fileInfo.Length;
            int buffLength = 20480;
            byte[] buff = new byte[buffLength];
            int contentLen;
            // Opened before the try, so a missing or locked local file raises an exception to the
            // caller instead of filling errMsg.
            FileStream fs = fileInfo.OpenRead();
            Stream strm = null;
            try
            {
                strm = reqFTP.GetRequestStream();
                contentLen = fs.Read(buff, 0, buffLength);
                while (contentLen != 0)
                {
                    strm.Write(buff, 0, contentLen);
                    contentLen = fs.Read(buff, 0, buffLength);
                }
                // Set only after every chunk has been written to the request stream.
                result = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;

            }
            finally
            {
                // The request stream is closed only if it was obtained. The local file is closed
                // in every case once the try is entered.
                if (strm != null)
                    strm.Close();
                fs.Close();
            }
            return result;
        }
        /// <summary>
        /// 删除ftp的文件
        /// </summary>
        /// <param name="fileName"></param>
        public bool Delete(string fileName, ref string errMsg, string folderName = "")
        {
            bool result = false;
            try
            {
                // Deleting inside a folder that is missing from the snapshot first tries once to
                // create that folder, as Upload does.
                if (!string.IsNullOrEmpty(folderName) && !_directories.Contains(folderName))
                {
                    MakeDir(folderName);

                    _directories = GetDirectoryList();
                }

                // As in Upload, only the file-name part of fileName names the remote file.
                FileInfo fileInfo = new FileInfo(fileName);
                string uri = "ftp://" + _ftpServerIP + "/" + fileInfo.Name;
                if (!string.IsNullOrEmpty(folderName))
                {
                    uri = "ftp://" + _ftpServerIP + "/" + folderName + "/" + fileInfo.Name;
                }
                FtpWebRequest reqFTP = (FtpWebRequest)FtpWebRequest.Create(uri);
                reqFTP.Credentials = new NetworkCredential(_ftpUserID, _ftpPassword);
                reqFTP.KeepAlive = false;
                reqFTP.Method = WebRequestMethods.Ftp.DeleteFile;
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                long size = response.ContentLength;
                // The response body is read to the end and discarded before closing.
                Stream datastream = response.GetResponseStream();
                StreamReader sr = new StreamReader(datastream);
                sr.ReadToEnd();
                sr.Close();
                datastream.Close();
                response.Close();
                result = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            // Result is true only after a successful delete; errMsg holds the reason otherwise.
            return result;
        }
        /// <summary>
        /// 创建ftp上的文件夹
        /// </summary>
        /// <param name="dirName">文件夹</param>
        private bool MakeDir(string dirName)
        {
            // Any error, such as the folder already existing, is swallowed and shows only as a
            // false return. Upload and Delete ignore that value.
            bool result = false;
            try
            {
                FtpWebRequest reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://" + _ftpServerIP + "/" + dirName));
                reqFTP.Method = WebRequestMethods.Ftp.MakeDirectory;
                reqFTP.UseBinary = true;
                reqFTP.Credentials = new NetworkCredential(_ftpUserID, _ftpPassword);
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                Stream ftpStream = response.GetResponseStream();
                ftpStream.Close();
                response.Close();
                result = true;
            }

            catch
            {
            }
            return result;
        }
        /// <summary>
        /// 从ftp下载文件
        /// </summary>
        /// <param name="filePath">filePath要下载的文件（包含下载到本地的路径）</param>
        /// <param name="fileName">filename服务器上的文件名</param>
        public bool Download(string filePath, string fileName, ref string errMsg, string folderName = "")
        {
            bool result = false;
            // The remote name is used as given, unlike Upload and Delete, which take only the
            // file-name part.
            string uri = "ftp://" + _ftpServerIP + "/" + fileName;
            if (!string.IsNullOrEmpty(folderName))
            {
               uri = "ftp://" + _ftpServerIP + "/" + folderName + "/" + fileName;
            }
            try
            {
                // FileMode.Create makes or truncates the local file before the server is
                // contacted, so a failed download leaves an empty or partial file at filePath.
                FileStream outputStream = new FileStream(filePath, FileMode.Create);
                FtpWebRequest reqFtp = (FtpWebRequest)FtpWebRequest.Create(new Uri(uri));
                reqFtp.UsePassive = true;
                reqFtp.Method = WebRequestMethods.Ftp.DownloadFile;
                reqFtp.UseBinary = true;
                reqFtp.Credentials = new NetworkCredential(_ftpUserID, _ftpPassword);
                FtpWebResponse response = (FtpWebResponse)reqFtp.GetResponse();
                Stream ftpStream = response.GetResponseStream();
                long cl = response.ContentLength;
                int bufferSize = 2048;
                int readCount;
                byte[] buffer = new byte[bufferSize];

                // Copies the response in 2048-byte reads until Read returns 0 at the end of the
                // stream.
                readCount = ftpStream.Read(buffer, 0, bufferSize);
                while (readCount > 0)
                {
                    outputStream.Write(buffer, 0, readCount);
                    readCount = ftpStream.Read(buffer, 0, bufferSize);
                }
                ftpStream.Close();
                outputStream.Close();
                response.Close();
                result = true;
            }
            catch (Exception ex)
            {

                errMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 获取当前目录下明细(包含文件和文件夹)
        /// </summary>
        public string[] GetDirectoryList()
        {
            string[] drectory;
            try
            {
                StringBuilder result = new StringBuilder();
                FtpWebRequest ftp;
                // Lists only the server root, so the result names only top-level entries.
                ftp = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + _ftpServerIP + "/"));
                ftp.Credentials = new NetworkCredential(_ftpUserID, _ftpPassword);
                ftp.Method = WebRequestMethods.Ftp.ListDirectory;
                ftp.UsePassive = true;
                WebResponse response = ftp.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string line = reader.ReadLine();
                while (line != null)
                {
                    // Each line is followed by a newline. The trailing one is removed below before
                    // splitting.
                    result.Append(line);
                    result.Append("\n");
                    line = reader.ReadLine();
                }
                // For example, lines "a" and "b" give "a\nb\n", then "a\nb", then ["a", "b"]. With
                // an empty listing, LastIndexOf returns -1, Remove throws, and the catch returns
                // null.
                result.Remove(result.ToString().LastIndexOf("\n"), 1);
                reader.Close();
                response.Close();
                drectory = result.ToString().Split('\n');
            }
            catch (Exception)
            {
                // Any failure, including an empty listing, yields null rather than an empty array.
                drectory = null;
            }

            return drectory;
        }
    }
}
