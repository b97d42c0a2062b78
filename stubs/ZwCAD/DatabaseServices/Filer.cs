// Stand-in for ZwCAD's DWG filing: the stand-in keeps drawings in a plain text format of its own. Each
// object is one line "<class> <handle> <json of its fields>"; the same field filing is used for transaction
// snapshots (undo) and for copying objects between drawings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    internal static class Filer
    {
        internal const string Magic = "ZWCAD-STANDIN-DRAWING 1";

        /// <summary>How ids met while reading fields are turned into ids of the target drawing.</summary>
        [ThreadStatic] static Func<long, ObjectId> resolve;

        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldResolver(),
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            Converters = { new GeoConverter(), new IdConverter(), new ValueConverter() },
            TypeNameHandling = TypeNameHandling.None,
            Culture = CultureInfo.InvariantCulture,
            FloatParseHandling = FloatParseHandling.Double,
        };

        internal static string Write(object o) => JsonConvert.SerializeObject(o, settings);

        internal static void Read(string json, object target, Func<long, ObjectId> resolver)
        {
            var old = resolve;
            resolve = resolver;
            try { JsonConvert.PopulateObject(json, target, settings); }
            finally { resolve = old; }
        }

        internal static Type TypeOf(string name)
        {
            var t = typeof(Filer).Assembly.GetType("ZwSoft.ZwCAD.DatabaseServices." + name);
            if (t == null || !typeof(DBObject).IsAssignableFrom(t)) throw new Runtime.Exception(ErrorStatus.FilerError, "unknown class " + name);
            return t;
        }

        internal static DBObject Create(Type t) => (DBObject)Activator.CreateInstance(t, true);

        /// <summary>Writes every live object of the drawing.</summary>
        internal static void Save(Database db, TextWriter w)
        {
            w.WriteLine(Magic);
            w.WriteLine("HEADER " + Write(db.Header));
            foreach (var s in db.Stubs.Values.OrderBy(s => s.Handle))
            {
                var o = s.Object;
                if (o == null || o.IsErased) continue;
                w.WriteLine(o.GetType().Name + " " + s.Handle.ToString("X") + " " + Write(o));
            }
        }

        internal static void Load(Database db, TextReader r, string path)
        {
            if (r.ReadLine() != Magic) throw new Runtime.Exception(ErrorStatus.InvalidDwgVersion, path + " is not a drawing of this stand-in");
            var pending = new List<(DBObject obj, string json)>();
            string headerJson = null;
            string line;
            while ((line = r.ReadLine()) != null)
            {
                if (line.Length == 0) continue;
                if (line.StartsWith("HEADER ")) { headerJson = line.Substring(7); continue; }
                int a = line.IndexOf(' '), b = line.IndexOf(' ', a + 1);
                var o = Create(TypeOf(line.Substring(0, a)));
                long h = Handle.Parse(line.Substring(a + 1, b - a - 1));
                db.Adopt(o, h);
                pending.Add((o, line.Substring(b + 1)));
            }
            Func<long, ObjectId> res = h => db.IdFor(h);
            foreach (var p in pending) Read(p.json, p.obj, res);
            if (headerJson != null) Read(headerJson, db.Header, res);
            foreach (var p in pending) p.obj.OnLoaded();
        }

        /// <summary>Files the instance fields of the stand-in's own classes (not properties), skipping
        /// [NonSerialized] ones, so that an object's whole state goes through.</summary>
        sealed class FieldResolver : DefaultContractResolver
        {
            static readonly ValueConverter values = new ValueConverter();
            static bool Own(Type t) => t.Assembly == typeof(Filer).Assembly && t.Namespace != "ZwSoft.ZwCAD.Runtime" && t.Namespace != "ZwSoft.ZwCAD.GraphicsInterface";

            // The stand-in's own collections (tables, dictionaries, block records) are filed by their fields too.
            protected override JsonContract CreateContract(Type t)
                => Own(t) && !t.IsEnum && !t.IsPrimitive && t.Namespace != "ZwSoft.ZwCAD.Geometry" ? CreateObjectContract(t) : base.CreateContract(t);

            protected override List<MemberInfo> GetSerializableMembers(Type t)
            {
                if (!Own(t)) return base.GetSerializableMembers(t);
                var l = new List<MemberInfo>();
                for (var c = t; c != null && Own(c); c = c.BaseType)
                    foreach (var f in c.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType)) l.Add(f);
                return l;
            }
            protected override JsonProperty CreateProperty(MemberInfo m, MemberSerialization ms)
            {
                var p = base.CreateProperty(m, ms);
                if (m is FieldInfo f && Own(f.DeclaringType))
                {
                    p.Readable = true; p.Writable = true;
                    var name = f.Name.StartsWith("<") ? f.Name.Substring(1, f.Name.IndexOf('>') - 1) : f.Name;
                    bool clash = false;
                    for (var c = f.DeclaringType.BaseType; c != null && Own(c); c = c.BaseType)
                        clash |= c.GetField(f.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) != null;
                    p.PropertyName = clash ? f.DeclaringType.Name + "." + name : name;
                    if (f.FieldType == typeof(object)) p.Converter = values;
                    else if (f.FieldType.IsGenericType && f.FieldType.GetGenericArguments().Last() == typeof(object)) p.ItemConverter = values;
                }
                return p;
            }
            protected override JsonObjectContract CreateObjectContract(Type t)
            {
                var c = base.CreateObjectContract(t);
                if (Own(t) && !t.IsAbstract) c.DefaultCreator = () => Activator.CreateInstance(t, true);
                return c;
            }
        }

        /// <summary>Points, vectors, scales and matrices as number arrays.</summary>
        sealed class GeoConverter : JsonConverter
        {
            public override bool CanConvert(Type t) => t == typeof(Point3d) || t == typeof(Point2d) || t == typeof(Vector3d) || t == typeof(Vector2d) || t == typeof(Scale3d) || t == typeof(Matrix3d);
            public override void WriteJson(JsonWriter w, object v, JsonSerializer s)
            {
                double[] a;
                switch (v)
                {
                    case Point3d p: a = p.ToArray(); break;
                    case Point2d p: a = p.ToArray(); break;
                    case Vector3d p: a = new[] { p.X, p.Y, p.Z }; break;
                    case Vector2d p: a = new[] { p.X, p.Y }; break;
                    case Scale3d p: a = new[] { p.X, p.Y, p.Z }; break;
                    default: a = ((Matrix3d)v).ToArray(); break;
                }
                w.WriteStartArray();
                foreach (var d in a) w.WriteValue(d);
                w.WriteEndArray();
            }
            public override object ReadJson(JsonReader r, Type t, object existing, JsonSerializer s)
            {
                var a = JArray.Load(r).Select(x => (double)x).ToArray();
                if (t == typeof(Point3d)) return new Point3d(a);
                if (t == typeof(Point2d)) return new Point2d(a);
                if (t == typeof(Vector3d)) return new Vector3d(a);
                if (t == typeof(Vector2d)) return new Vector2d(a[0], a[1]);
                if (t == typeof(Scale3d)) return new Scale3d(a[0], a[1], a[2]);
                return new Matrix3d(a);
            }
        }

        /// <summary>Ids as hexadecimal handles; reading maps them through the current resolver.</summary>
        sealed class IdConverter : JsonConverter
        {
            public override bool CanConvert(Type t) => t == typeof(ObjectId);
            public override void WriteJson(JsonWriter w, object v, JsonSerializer s)
            {
                var id = (ObjectId)v;
                if (id.IsNull) w.WriteNull(); else w.WriteValue(id.OldId.ToString("X"));
            }
            public override object ReadJson(JsonReader r, Type t, object existing, JsonSerializer s)
            {
                if (r.TokenType == JsonToken.Null) return ObjectId.Null;
                long h = Handle.Parse((string)r.Value);
                return resolve == null ? ObjectId.Null : resolve(h);
            }
        }

        /// <summary>Untyped values (xdata, dynamic properties, cells, TArch properties) keep their type:
        /// [tag, value].</summary>
        sealed class ValueConverter : JsonConverter
        {
            public override bool CanConvert(Type t) => t == typeof(object);
            public override void WriteJson(JsonWriter w, object v, JsonSerializer s)
            {
                w.WriteStartArray();
                switch (v)
                {
                    case null: w.WriteValue("n"); break;
                    case string x: w.WriteValue("s"); w.WriteValue(x); break;
                    case double x: w.WriteValue("d"); w.WriteValue(x); break;
                    case float x: w.WriteValue("d"); w.WriteValue((double)x); break;
                    case short x: w.WriteValue("h"); w.WriteValue(x); break;
                    case ushort x: w.WriteValue("u"); w.WriteValue(x); break;
                    case int x: w.WriteValue("i"); w.WriteValue(x); break;
                    case long x: w.WriteValue("l"); w.WriteValue(x); break;
                    case bool x: w.WriteValue("b"); w.WriteValue(x); break;
                    case byte x: w.WriteValue("y"); w.WriteValue(x); break;
                    case ObjectId x: w.WriteValue("o"); if (x.IsNull) w.WriteNull(); else w.WriteValue(x.OldId.ToString("X")); break;
                    case Point3d x: w.WriteValue("p"); s.Serialize(w, x); break;
                    case Point2d x: w.WriteValue("q"); s.Serialize(w, x); break;
                    case Vector3d x: w.WriteValue("v"); s.Serialize(w, x); break;
                    default: w.WriteValue("s"); w.WriteValue(Convert.ToString(v, CultureInfo.InvariantCulture)); break;
                }
                w.WriteEndArray();
            }
            public override object ReadJson(JsonReader r, Type t, object existing, JsonSerializer s)
            {
                if (r.TokenType == JsonToken.Null) return null;
                var a = JArray.Load(r);
                var tag = (string)a[0];
                switch (tag)
                {
                    case "n": return null;
                    case "s": return (string)a[1];
                    case "d": return (double)a[1];
                    case "h": return (short)a[1];
                    case "u": return (ushort)a[1];
                    case "i": return (int)a[1];
                    case "l": return (long)a[1];
                    case "b": return (bool)a[1];
                    case "y": return (byte)a[1];
                    case "o": return a[1].Type == JTokenType.Null || resolve == null ? ObjectId.Null : resolve(Handle.Parse((string)a[1]));
                    case "p": return a[1].ToObject<Point3d>(s);
                    case "q": return a[1].ToObject<Point2d>(s);
                    case "v": return a[1].ToObject<Vector3d>(s);
                }
                throw new Runtime.Exception(ErrorStatus.FilerError, "value tag " + tag);
            }
        }
    }
}
