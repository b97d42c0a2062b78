using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Authen;
using Authen.RESTAPI;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The update check that DesignMan's SignIn runs after a sign-in, against programs put on the
    /// stand-in server.
    /// </summary>
    [Collection("Server")]
    public class UpdateTests
    {
        private readonly ServerFixture server;

        public UpdateTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void SignInReplacesTheUpdaterWithTheHighestVersion()
        {
            // The folder holds AutoUpdate.exe 1.0.0.0; the server offers 1.9.0.0 and 1.10.0.0 beside it.
            string folder = Path.Combine(server.Data, "install");
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoUpdate.exe"), Path.Combine(folder, "AutoUpdate.exe"), true);
            string list = Path.Combine(server.Data, "programs.json");
            // The original text is kept so the finally block can restore the list for other tests
            // sharing the server fixture.
            string offered = File.ReadAllText(list);
            var programs = JArray.Parse(offered);
            foreach (string version in new[] { "1.9.0.0", "1.10.0.0" })
            {
                // Cloning the existing entry keeps its other fields, so only uuid, version and
                // file differ.
                var program = (JObject)programs.First(p => (string)p["title"] == "AutoUpdate.exe").DeepClone();
                program["uuid"] = "autoupdate-" + version;
                program["version"] = version;
                program["file"] = "programs/AutoUpdate-" + version + ".exe";
                // Each download holds just its version string, so the last assertion can tell
                // which copy was installed.
                File.WriteAllText(Path.Combine(server.Data, "media", "programs", "AutoUpdate-" + version + ".exe"), version);
                programs.Add(program);
            }
            File.WriteAllText(list, programs.ToString());

            string workingFolder = Environment.CurrentDirectory;
            var boxes = new List<string>();
            try
            {
                MessageBoxes.Run(() =>
                {
                    ServerFixture.SignIn();
                    Environment.CurrentDirectory = folder;
                    ServerArgs.CheckUpdate();
                    return true;
                }, boxes);
            }
            finally
            {
                // Restored even on failure, since the directory and list outlive this test.
                Environment.CurrentDirectory = workingFolder;
                File.WriteAllText(list, offered);
            }

            // The boxes list is handed to MessageBoxes.Run, and an empty list means no box was
            // shown during sign-in or the update.
            Assert.Empty(boxes);
            Assert.Equal("1.10.0.0", File.ReadAllText(Path.Combine(folder, "AutoUpdate.exe")));
        }
    }
}
