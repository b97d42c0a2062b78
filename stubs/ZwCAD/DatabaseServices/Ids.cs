// Stand-in for ZwCAD's ZwSoft.ZwCAD.DatabaseServices object identity: ObjectId, Handle (hexadecimal),
// ObjectIdCollection, DBObjectCollection, IdMapping, and the small enums that go with them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>The slot a drawing keeps for each handle; ObjectIds point at it.</summary>
    internal sealed class IdStub
    {
        public Database Database;
        public long Handle;
        public DBObject Object;
    }

    public struct ObjectId : IComparable<ObjectId>, IEquatable<ObjectId>
    {
        internal readonly IdStub Stub;
        internal ObjectId(IdStub stub) { Stub = stub; }

        public static ObjectId Null => default;
        public bool IsNull => Stub == null;
        public bool IsValid => Stub?.Object != null;
        public bool IsErased => Stub?.Object == null || Stub.Object.IsErased;
        /// <summary>
        /// Only the object's own erased flag counts here, whereas ZwCAD also reports an object as
        /// effectively erased when one of its owners is erased.
        /// </summary>
        public bool IsEffectivelyErased => IsErased;
        public bool IsResident => IsValid;
        public bool IsWellBehaved => IsValid;
        public Handle Handle => new Handle(Stub?.Handle ?? 0);
        public Database Database => Stub?.Database;
        /// <summary>
        /// This is always the same database as Database, whereas in ZwCAD it differs for objects
        /// brought in from an xref.
        /// </summary>
        public Database OriginalDatabase => Stub?.Database;
        public long OldId => Stub?.Handle ?? 0;
        public RXClass ObjectClass => Stub?.Object?.GetRXClass();

        public DBObject GetObject(OpenMode mode) => GetObject(mode, false, false);
        public DBObject GetObject(OpenMode mode, bool openErased) => GetObject(mode, openErased, false);
        /// <summary>
        /// forceOpenOnLockedLayer is ignored in this stub, so an entity on a locked layer opens for
        /// write, whereas ZwCAD throws OnLockedLayer unless the flag is set.
        /// </summary>
        public DBObject GetObject(OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            var t = Stub?.Database?.TransactionManager.TopTransaction;
            if (t != null) return t.GetObject(this, mode, openErased);
            return Open(mode, openErased);
        }
        public DBObject Open(OpenMode mode) => Open(mode, false);
        /// <summary>
        /// The mode is ignored and every call returns the same stored object without tracking an
        /// open state, so nothing has to be closed, and opening an object for write twice does not
        /// throw as it does in ZwCAD.
        /// </summary>
        public DBObject Open(OpenMode mode, bool openErased, bool forceOpenOnLockedLayer = false)
        {
            if (Stub == null) throw new Runtime.Exception(ErrorStatus.NullObjectId);
            var o = Stub.Object;
            if (o == null || (o.IsErased && !openErased)) throw new Runtime.Exception(ErrorStatus.WasErased);
            return o;
        }

        public static bool operator ==(ObjectId a, ObjectId b) => a.Stub == b.Stub;
        public static bool operator !=(ObjectId a, ObjectId b) => a.Stub != b.Stub;
        public static bool operator <(ObjectId a, ObjectId b) => a.CompareTo(b) < 0;
        public static bool operator >(ObjectId a, ObjectId b) => a.CompareTo(b) > 0;
        public bool Equals(ObjectId o) => o.Stub == Stub;
        public override bool Equals(object o) => o is ObjectId id && id.Stub == Stub;
        public override int GetHashCode() => Stub == null ? 0 : System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(Stub);
        public int CompareTo(ObjectId o) => OldId.CompareTo(o.OldId);
        public override string ToString() => "(" + OldId + ")";
    }

    public struct Handle : IEquatable<Handle>
    {
        public Handle(long value) { Value = value; }
        public long Value { get; }
        public static bool operator ==(Handle a, Handle b) => a.Value == b.Value;
        public static bool operator !=(Handle a, Handle b) => a.Value != b.Value;
        public bool Equals(Handle o) => o.Value == Value;
        public override bool Equals(object o) => o is Handle h && h.Value == Value;
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString("X");
        internal static long Parse(string hex) => long.Parse(hex.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
    }

    public class ObjectIdCollection : List<ObjectId>
    {
        public ObjectIdCollection() { }
        public ObjectIdCollection(ObjectId[] ids) : base(ids) { }
        public ObjectIdCollection(IEnumerable<ObjectId> ids) : base(ids) { }
    }

    public class DBObjectCollection : List<DBObject>, IDisposable
    {
        public DBObjectCollection() { }
        public void Dispose() { }
    }

    public sealed class IdPair
    {
        public IdPair(ObjectId key, ObjectId value, bool isCloned, bool isPrimary = false, bool isOwnerXlated = true)
        { Key = key; Value = value; IsCloned = isCloned; IsPrimary = isPrimary; IsOwnerXlated = isOwnerXlated; }
        public ObjectId Key { get; }
        public ObjectId Value { get; }
        public bool IsCloned { get; }
        public bool IsPrimary { get; }
        public bool IsOwnerXlated { get; }
    }

    /// <summary>Source id → clone id map filled by the clone operations.</summary>
    public class IdMapping : DisposableWrapper, IEnumerable<IdPair>
    {
        internal readonly Dictionary<ObjectId, IdPair> Map = new Dictionary<ObjectId, IdPair>();
        public IdPair this[ObjectId key] => Map.TryGetValue(key, out var p) ? p : throw new Runtime.Exception(ErrorStatus.KeyNotFound);
        public bool Contains(ObjectId key) => Map.ContainsKey(key);
        public bool Lookup(IdPair pair) => Map.ContainsKey(pair.Key);
        public void Add(IdPair pair) { Map[pair.Key] = pair; }
        public Database DestinationDatabase { get; internal set; }
        public Database OriginalDatabase { get; internal set; }
        public DuplicateRecordCloning DuplicateRecordCloning { get; internal set; }
        public IEnumerator<IdPair> GetEnumerator() => Map.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum OpenMode { ForRead = 0, ForWrite = 1, ForNotify = 2 }
    public enum DuplicateRecordCloning { NotApplicable = 0, Ignore = 1, Replace = 2, Xref = 3, MangleName = 4, Merge = 5 }
    public enum FileOpenMode { OpenForReadAndReadShare = 1, OpenForReadAndWriteNoShare = 2, OpenForReadAndAllShare = 3, OpenTryForReadShare = 4 }
    public enum DwgVersion { Current = 0, AC1015 = 23, AC1018 = 25, AC1021 = 27, AC1024 = 29, AC1027 = 31, AC1032 = 33, AC1800 = 25, Newest = 33 }
    public enum UnitsValue { Undefined = 0, Inches = 1, Feet = 2, Miles = 3, Millimeters = 4, Centimeters = 5, Meters = 6, Kilometers = 7 }
    public enum Intersect { OnBothOperands = 0, ExtendThis = 1, ExtendArgument = 2, ExtendBoth = 3 }
    public enum LineWeight { ByLineWeightDefault = -3, ByBlock = -2, ByLayer = -1, LineWeight000 = 0, LineWeight005 = 5, LineWeight009 = 9, LineWeight013 = 13, LineWeight015 = 15, LineWeight018 = 18, LineWeight020 = 20, LineWeight025 = 25, LineWeight030 = 30, LineWeight035 = 35, LineWeight040 = 40, LineWeight050 = 50, LineWeight070 = 70, LineWeight100 = 100 }
    public enum AnnotativeStates { NotApplicable = 0, False = 1, True = 2 }

    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(DBObject o) { DBObject = o; }
        public DBObject DBObject { get; }
    }
}
