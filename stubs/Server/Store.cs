// Stands in for the product's back-end server: its data folder. Each table is a JSON file
// (<name>.json) read when first asked for or when the file changed since, and written back whole
// by Save; stored files are under media/.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public class Store
    {
        private const string Header = "// Data of the stand-in for the product's back-end server (stubs/Server).";

        private readonly Dictionary<string, JToken> loaded = new Dictionary<string, JToken>();

        private readonly Dictionary<string, DateTime> readAt = new Dictionary<string, DateTime>();

        public string Folder { get; }

        public Store(string folder, string startingData)
        {
            Folder = Path.GetFullPath(folder);
            if (!Directory.Exists(Folder)) Copy(startingData, Folder);
        }

        public JArray Table(string name) => (JArray)Load(name);

        public JObject Document(string name) => (JObject)Load(name);

        public void Save(string name)
        {
            File.WriteAllText(FileOf(name), Header + "\n" + loaded[name].ToString(Formatting.Indented) + "\n");
            readAt[name] = File.GetLastWriteTimeUtc(FileOf(name));
        }

        /// <summary>Full path of a stored file, or null when the name leads out of media/.</summary>
        public string Media(string name)
        {
            string media = Path.Combine(Folder, "media") + Path.DirectorySeparatorChar;
            string path = Path.GetFullPath(Path.Combine(media, name));
            return path.StartsWith(media) ? path : null;
        }

        private JToken Load(string name)
        {
            DateTime time = File.GetLastWriteTimeUtc(FileOf(name));
            if (!loaded.TryGetValue(name, out JToken token) || readAt[name] != time)
            {
                var settings = new JsonLoadSettings { CommentHandling = CommentHandling.Ignore };
                loaded[name] = token = JToken.Parse(File.ReadAllText(FileOf(name)), settings);
                readAt[name] = time;
            }
            return token;
        }

        private string FileOf(string name) => Path.Combine(Folder, name + ".json");

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from)) Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}
