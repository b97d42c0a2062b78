using System.Collections.Generic;
using System.IO;
using System.Linq;
using Authen;
using Authen.RESTAPI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DesignMan's 文件上传 (AppManage.File_Manager_Work) against the stand-in server, with the
    /// Authen calls it makes: a new title creates the record, uploads the file and lists it.
    /// </summary>
    [Collection("Server")]
    public class FileManagerTests
    {
        private readonly ServerFixture server;

        public FileManagerTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void NewFileIsUploadedListedAndDownloaded()
        {
            string local = Path.Combine(server.Data, "frame-a1.dwg"), back = Path.Combine(server.Data, "back.dwg");
            File.WriteAllBytes(local, Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray());
            var boxes = new List<string>();
            FileData listed = MessageBoxes.Run(() =>
            {
                ServerFixture.SignIn();

                // BtUpload_Click with a title the list does not have yet.
                var dd = ServerArgs.PostFileData(new FileData { Title = "frame-a1.dwg", Tool = "门窗工具", Comment = "J_门窗_frames" });
                NetDifference.Upload(local, Cmds.root.DataPath + dd.Uuid + @"/upload/", Cmds.loginUser.LoginInfoDetails.Token).Wait();

                // ShowFiles, then ButtonDownloadFile_Click on its row.
                FileData row = ServerArgs.GetFileDatas().Single(d => d.Title == "frame-a1.dwg");
                RESTClient.DownLoadFile(ServerArgs.GetFileUrl(Cmds.root.DataPath + row.Uuid + @"/url/"), back);
                return row;
            }, boxes);

            Assert.Empty(boxes);
            Assert.Equal("门窗工具", listed.Tool);
            Assert.Equal("J_门窗_frames", listed.Comment);
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(back));
        }
    }
}
