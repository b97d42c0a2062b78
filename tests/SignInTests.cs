/*
 * Checks sign-in against the server shared through the "Server" collection. Client calls run
 * inside MessageBoxes.Run, which collects the text of every message box into a list so that a test
 * can assert on it. The anonymous test also changes static RESTClient settings and resets them
 * when it is done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Authen;
using Authen.RESTAPI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sign-in against the stand-in server as DesignMan's SignIn does it, and the anonymous token
    /// that the CAD plug-in's LogIn takes.
    /// </summary>
    [Collection("Server")]
    public class SignInTests
    {
        private readonly ServerFixture server;

        public SignInTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void GoodUserSignsInAndGetsProfileAndUpdater()
        {
            // Placed inside the server's data folder, so it is deleted together with that folder.
            string folder = Path.Combine(server.Data, "client");
            Directory.CreateDirectory(folder);
            // CheckUpdate writes into the current directory. The old directory is kept and
            // restored in finally, so a failure here does not affect other tests.
            string workingFolder = Environment.CurrentDirectory;
            var boxes = new List<string>();
            bool signedIn;
            try
            {
                signedIn = MessageBoxes.Run(() =>
                {
                    string failMsg = string.Empty;
                    // Because of the short-circuit, GetRoot runs only after a successful login.
                    if (!ServerArgs.Login4DesiginMan("zhangsan@example.com", "sheji2024", out LoginUserResponse response, ref failMsg)
                        || !Cmds.GetRoot(response.Token)) return false;
                    Cmds.GetUser4DesignMan(response, "zhangsan@example.com", ServerArgs.Encrypt("sheji2024"));
                    // After sign-in DesignMan fetches the updater into its working folder when it is missing.
                    Environment.CurrentDirectory = folder;
                    ServerArgs.CheckUpdate();
                    return true;
                }, boxes);
            }
            finally
            {
                Environment.CurrentDirectory = workingFolder;
            }

            Assert.True(signedIn);
            Assert.Empty(boxes);
            Assert.Equal(server.Domain + "/api/users/", Cmds.root.UserPath);
            UserProfile profile = Cmds.loginUser.UserProfile;
            Assert.Equal("张三", profile.UserBase.User_name);
            Assert.True(profile.UserBase.Is_active);
            Assert.False(profile.UserBase.Is_company_expired);
            Assert.Contains("档案", profile.Manager_verified);
            // The downloaded updater must match the server's copy byte for byte.
            Assert.Equal(File.ReadAllBytes(Path.Combine(server.Data, "media", "programs", "AutoUpdate.exe")),
                File.ReadAllBytes(Path.Combine(folder, "AutoUpdate.exe")));
        }

        [Fact]
        public void WrongPasswordIsRefusedWithTheErrorBox()
        {
            var boxes = new List<string>();
            // Starts as null so the test can show that a refused login does not set a response.
            LoginUserResponse response = null;
            bool signedIn = MessageBoxes.Run(() =>
            {
                string failMsg = string.Empty;
                return ServerArgs.Login4DesiginMan("zhangsan@example.com", "sheji2023", out response, ref failMsg);
            }, boxes);

            Assert.False(signedIn);
            Assert.Null(response);
            // The refusal is reported through exactly this one message box.
            Assert.Equal(new[] { "账户名称或密码错误，或程序发生错误。" }, boxes);
        }

        [Fact]
        public void CadPlugInGetsAnAnonymousTokenAndReadsWithIt()
        {
            string errorMsg = string.Empty;
            Assert.True(ServerArgs.Login4Anonymous(out AnonymousLoginResponse response, ref errorMsg));
            // After the anonymous login, Cmds.root already holds the API paths for this server.
            Assert.Equal(server.Domain + "/api/shared/programs/", Cmds.root.ProgramsPath);

            // LogIn then sends the token with every request.
            RESTClient.IsAnonymous = true;
            // These settings are static, so every later request in this process sends the
            // anonymous token until the finally block resets IsAnonymous.
            RESTClient.Token4Anonymous = response.Token;
            RESTClient.Token4AnonymousType = response.TokenType;
            var boxes = new List<string>();
            try
            {
                List<Program> programs = MessageBoxes.Run(ServerArgs.GetPrograms, boxes);
                Assert.Empty(boxes);
                Assert.Contains(programs, p => p.Title == "DWG To PDF.pc3");
                Assert.Contains(ServerArgs.GetRooms(), r => r.Room_code == "RA" && r.Room_name == "防毒通道");
            }
            finally
            {
                RESTClient.IsAnonymous = false;
            }
        }
    }
}
