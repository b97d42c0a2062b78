// Stand-in for the DotNetARX helper library's XDataTools, over the ZwCAD API: one string per key kept as
// the object's xdata, the key being the registered application name (registered on first use).
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;

namespace DotNetARX
{
    public static partial class XDataTools
    {
        /// <summary>Sets the key's value, replacing an earlier one.</summary>
        public static void AddXData(this ObjectId id, string regAppName, string value)
        {
            var db = id.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var apps = (RegAppTable)tr.GetObject(db.RegAppTableId, OpenMode.ForRead);
                if (!apps.Has(regAppName))
                {
                    var app = new RegAppTableRecord { Name = regAppName };
                    apps.UpgradeOpen();
                    apps.Add(app);
                    tr.AddNewlyCreatedDBObject(app, true);
                }
                var obj = tr.GetObject(id, OpenMode.ForWrite);
                obj.XData = new ResultBuffer(new TypedValue((int)DxfCode.ExtendedDataRegAppName, regAppName),
                    new TypedValue((int)DxfCode.ExtendedDataAsciiString, value ?? ""));
                tr.Commit();
            }
        }

        /// <summary>The key's value; "" when the object has none.</summary>
        public static string GetXDataValue(this ObjectId id, string regAppName)
        {
            var values = id.GetObject(OpenMode.ForRead).GetXDataForApplication(regAppName)?.AsArray();
            return values == null || values.Length < 2 ? "" : values[1].Value?.ToString() ?? "";
        }

        /// <summary>Takes the key off the object.</summary>
        public static void RemoveXData(this ObjectId id, string regAppName)
        {
            using (var tr = id.Database.TransactionManager.StartTransaction())
            {
                tr.GetObject(id, OpenMode.ForWrite).XData = new ResultBuffer(new TypedValue((int)DxfCode.ExtendedDataRegAppName, regAppName));
                tr.Commit();
            }
        }

        /// <summary>Takes every key off the object.</summary>
        public static void RemoveXData(this ObjectId id)
        {
            var apps = id.GetObject(OpenMode.ForRead).XData?.Where(v => v.TypeCode == (int)DxfCode.ExtendedDataRegAppName).Select(v => (string)v.Value).ToList();
            if (apps != null) foreach (var app in apps) id.RemoveXData(app);
        }
    }
}
