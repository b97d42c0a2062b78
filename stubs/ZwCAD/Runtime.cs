// Stand-in for ZwCAD's ZwSoft.ZwCAD.Runtime: the plug-in entry points (IExtensionApplication, CommandMethod,
// CommandFlags), the CAD exception with its ErrorStatus, and the object base classes.
using System;

namespace ZwSoft.ZwCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    [Flags]
    public enum CommandFlags
    {
        Modal = 0,
        Transparent = 1,
        UsePickSet = 2,
        Redraw = 4,
        NoPaperSpace = 0x40,
        NoTileMode = 0x20,
        NoHistory = 0x10000,
        NoUndoMarker = 0x20000,
        Session = 0x200000,
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) : this(null, globalName, null, CommandFlags.Modal) { }
        public CommandMethodAttribute(string globalName, CommandFlags flags) : this(null, globalName, null, flags) { }
        public CommandMethodAttribute(string groupName, string globalName, CommandFlags flags) : this(groupName, globalName, null, flags) { }
        public CommandMethodAttribute(string groupName, string globalName, string localizedNameId, CommandFlags flags)
        {
            GroupName = groupName; GlobalName = globalName; LocalizedNameId = localizedNameId; Flags = flags;
        }
        public string GroupName { get; }
        public string GlobalName { get; }
        public string LocalizedNameId { get; }
        public CommandFlags Flags { get; }
    }

    public enum ErrorStatus
    {
        OK = 0,
        NotApplicable,
        InvalidInput,
        KeyNotFound,
        DuplicateKey,
        NullObjectId,
        WasErased,
        NotInDatabase,
        AlreadyInDb,
        FileNotFound,
        FilerError,
        NoActiveTransactions,
        InvalidDwgVersion,
        NotImplementedYet,
        UserBreak,
        InvalidKey,
        WrongObjectType,
        CannotBeErasedByCaller,
        NotThatKindOfClass,
    }

    public class Exception : System.Exception
    {
        public Exception() : this(ErrorStatus.NotApplicable) { }
        public Exception(ErrorStatus status) : base(status.ToString()) { ErrorStatus = status; }
        public Exception(ErrorStatus status, string message) : base(status + ": " + message) { ErrorStatus = status; }
        public ErrorStatus ErrorStatus { get; }
    }

    /// <summary>Base of every API object; Dispose releases nothing (objects live in memory).</summary>
    public class DisposableWrapper : IDisposable
    {
        public bool IsDisposed { get; private set; }
        public void Dispose()
        {
            if (IsDisposed) return;
            Dispose(true);
            IsDisposed = true;
        }
        protected virtual void Dispose(bool disposing) { }
    }

    public class RXObject : DisposableWrapper
    {
        public virtual RXClass GetRXClass() => RXClass.GetClass(GetType());
    }

    /// <summary>Run-time class of a drawing object: its .NET type and its DXF class name.</summary>
    public sealed class RXClass
    {
        RXClass(Type t, string dxf) { Type = t; DxfName = dxf; }
        internal Type Type { get; }
        public string Name => Type.Name;
        public string DxfName { get; }
        public bool IsDerivedFrom(RXClass other) => other.Type.IsAssignableFrom(Type);
        public static RXClass GetClass(Type t) => new RXClass(t, DatabaseServices.DxfNames.Of(t));
        internal static RXClass ForDxf(Type t, string dxf) => new RXClass(t, dxf);
        public override bool Equals(object o) => o is RXClass c && c.Type == Type && c.DxfName == DxfName;
        public override int GetHashCode() => Type.GetHashCode();
    }

    /// <summary>Progress of a long command, reported on standard output.</summary>
    public class ProgressMeter : DisposableWrapper
    {
        int limit, done;
        public void Start() => Start("");
        public void Start(string displayString) { done = 0; ApplicationServices.HostConsole.Message(displayString); }
        public void SetLimit(int max) => limit = max;
        /// <summary>
        /// In this stub a step is only counted and is printed once by Stop, while the real meter
        /// advances its bar on each call.
        /// </summary>
        public void MeterProgress() => done++;
        public void Stop() => ApplicationServices.HostConsole.Message("完成 " + done + (limit > 0 ? "/" + limit : ""));
    }
}
