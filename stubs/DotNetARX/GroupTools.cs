// Stand-in for the DotNetARX helper library's GroupTools and its dictionary / xrecord helpers, over the
// ZwCAD API: named groups (make, find, extend, move, the groups an entity is in), sub-dictionaries and
// xrecords read and written as lists of typed values.
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace DotNetARX
{
    public static partial class GroupTools
    {
        /// <summary>The groups the entity belongs to.</summary>
        public static List<ObjectId> GetGroupIds(this ObjectId entId)
            => entId.GetObject(OpenMode.ForRead).GetPersistentReactorIds().Cast<ObjectId>()
                .Where(id => !id.IsErased && id.GetObject(OpenMode.ForRead) is Group).ToList();

        /// <summary>The group of that name; null when there is none.</summary>
        public static Group GetGroupFromName(this Database db, string groupName)
        {
            var groups = (DBDictionary)db.GroupDictionaryId.GetObject(OpenMode.ForRead);
            return groups.Contains(groupName) ? (Group)groups.GetAt(groupName).GetObject(OpenMode.ForRead) : null;
        }

        /// <summary>Makes the named group hold exactly these entities (an existing group of that name is refilled).</summary>
        public static ObjectId SetGroup(this Database db, string groupName, string description, ObjectId[] ids)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var groups = (DBDictionary)tr.GetObject(db.GroupDictionaryId, OpenMode.ForWrite);
                Group g;
                if (groups.Contains(groupName))
                {
                    g = (Group)tr.GetObject(groups.GetAt(groupName), OpenMode.ForWrite);
                    g.Clear();
                    g.Description = description;
                }
                else
                {
                    g = new Group(description, true);
                    groups.SetAt(groupName, g);
                    tr.AddNewlyCreatedDBObject(g, true);
                }
                g.Append(new ObjectIdCollection(ids));
                tr.Commit();
                return g.ObjectId;
            }
        }

        public static void AppendEntityToGroup(this ObjectId groupId, ObjectId[] ids)
        {
            using (var tr = groupId.Database.TransactionManager.StartTransaction())
            {
                ((Group)tr.GetObject(groupId, OpenMode.ForWrite)).Append(new ObjectIdCollection(ids));
                tr.Commit();
            }
        }

        public static void MoveGroup(this ObjectId groupId, Point3d sourcePt, Point3d targetPt)
        {
            foreach (var id in ((Group)groupId.GetObject(OpenMode.ForRead)).GetAllEntityIds()) id.Move(sourcePt, targetPt);
        }
    }

    public static partial class DictionaryTools
    {
        /// <summary>The sub-dictionary under the key, made when missing.</summary>
        public static ObjectId AddSubDictionary(this ObjectId dictId, string searchKey)
        {
            using (var tr = dictId.Database.TransactionManager.StartTransaction())
            {
                var dict = (DBDictionary)tr.GetObject(dictId, OpenMode.ForRead);
                if (dict.Contains(searchKey)) { tr.Commit(); return dict.GetAt(searchKey); }
                dict.UpgradeOpen();
                var sub = new DBDictionary();
                var id = dict.SetAt(searchKey, sub);
                tr.AddNewlyCreatedDBObject(sub, true);
                tr.Commit();
                return id;
            }
        }

        /// <summary>The xrecord's values; the defaults when there is no such xrecord (null without defaults).</summary>
        public static List<TypedValue> ReadXrecord(this ObjectId dictId, string searchKey, TypedValue[] defaults = null)
        {
            var dict = (DBDictionary)dictId.GetObject(OpenMode.ForRead);
            if (!dict.Contains(searchKey)) return defaults?.ToList();
            var values = (dict.GetAt(searchKey).GetObject(OpenMode.ForRead) as Xrecord)?.Data;
            return values == null ? defaults?.ToList() : values.AsArray().ToList();
        }

        /// <summary>Replaces (or adds) the xrecord under the key; false when there is nothing to write.</summary>
        public static bool WriteXrecord(this ObjectId dictId, string searchKey, List<TypedValue> values)
        {
            if (values == null) return false;
            using (var tr = dictId.Database.TransactionManager.StartTransaction())
            {
                var dict = (DBDictionary)tr.GetObject(dictId, OpenMode.ForWrite);
                if (dict.Contains(searchKey) && tr.GetObject(dict.GetAt(searchKey), OpenMode.ForWrite) is Xrecord old)
                    old.Data = new ResultBuffer(values.ToArray());
                else
                {
                    var x = new Xrecord { Data = new ResultBuffer(values.ToArray()) };
                    dict.SetAt(searchKey, x);
                    tr.AddNewlyCreatedDBObject(x, true);
                }
                tr.Commit();
                return true;
            }
        }
    }
}
