using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class AutoUpdateTests
    {
        [Fact]
        public void AppliesEveryFileListedAndRemovesTheList()
        {
            string temp = Path.Combine(Path.GetTempPath(), "autoupdate-test");
            string updateFolder = Path.Combine(temp, "SolviVio");
            Directory.CreateDirectory(updateFolder);
            File.WriteAllText(Path.Combine(temp, "a.dll"), "new a");
            File.WriteAllText(Path.Combine(temp, "b.txt"), "new b");
            // The updater writes only inside its own folder.
            string target = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "autoupdate-install");
            string xml = Path.Combine(updateFolder, "SolviVio.xml");
            File.WriteAllText(xml, $@"<AlviLio>
  <a.dll><FilePath>{target}/a.dll</FilePath><Url>file://{temp}/a.dll</Url></a.dll>
  <b.txt><FilePath>{target}/sub/b.txt</FilePath><Url>file://{temp}/b.txt</Url></b.txt>
</AlviLio>");

            var start = new ProcessStartInfo("mono", Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "AutoUpdate.exe")) { UseShellExecute = false };
            // On Unix, Mono's Path.GetTempPath reads TMPDIR, so the child process sees temp as its
            // temp folder, which is where the list was written.
            start.EnvironmentVariables["TMPDIR"] = temp;
            using (var process = Process.Start(start))
            {
                // WaitForExit returns false if the updater is still running after 60 seconds, so
                // the test fails instead of hanging.
                Assert.True(process.WaitForExit(60000));
            }

            Assert.Equal("new a", File.ReadAllText(Path.Combine(target, "a.dll")));
            Assert.Equal("new b", File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
            Assert.False(File.Exists(xml));
        }
    }
}
