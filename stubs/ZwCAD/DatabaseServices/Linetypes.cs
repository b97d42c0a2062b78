// Stand-in for ZwCAD's Database.LoadLineTypeFile: reads a linetype definition ("*NAME,description" then
// "A,dash,gap,...") from a .lin file beside the program or in its Support folder (zwcadiso.lin ships here).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public sealed partial class Database
    {
        /// <summary>
        /// Only an exact name is matched, ignoring case, so "*" throws KeyNotFound here, whereas
        /// ZwCAD reads it as every linetype in the file.
        /// </summary>
        public void LoadLineTypeFile(string ltypeName, string filename)
        {
            string path = new[] { filename, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filename), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Support", filename) }
                .FirstOrDefault(File.Exists) ?? throw new Runtime.Exception(ErrorStatus.FileNotFound, filename);
            var lines = File.ReadAllLines(path).Select(l => l.Trim()).ToList();
            int at = lines.FindIndex(l => l.StartsWith("*") && string.Equals(l.Substring(1).Split(',')[0].Trim(), ltypeName, StringComparison.OrdinalIgnoreCase));
            if (at < 0 || at + 1 >= lines.Count) throw new Runtime.Exception(ErrorStatus.KeyNotFound, ltypeName);
            var record = new LinetypeTableRecord { Name = lines[at].Substring(1).Split(',')[0].Trim(), AsciiDescription = lines[at].Contains(",") ? lines[at].Substring(lines[at].IndexOf(',') + 1).Trim() : "" };
            record.dashes = lines[at + 1].Split(',').Skip(1).Select(d => double.Parse(d.Trim(), CultureInfo.InvariantCulture)).ToList();
            var table = Table<LinetypeTable>(LinetypeTableId);
            if (table.Has(record.Name)) throw new Runtime.Exception(ErrorStatus.DuplicateKey, record.Name);
            table.Add(record);
        }
    }
}
