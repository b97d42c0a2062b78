// Stand-in for ZwCAD's ZwSoft.ZwCAD.ApplicationServices: Application (documents, system variables, dialogs,
// events, the late-bound application object), Document, DocumentCollection, DocumentLock. Alerts and
// command-line messages go to standard output; dialogs are real WinForms windows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.ApplicationServices
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
        public static Version Version { get; } = new Version(24, 0, 0, 0);
        public static event EventHandler Idle;
        public static event EventHandler BeginQuit;
        public static event EventHandler QuitWillStart;
        internal static void RaiseIdle() => Idle?.Invoke(null, EventArgs.Empty);
        internal static void RaiseBeginQuit() { QuitWillStart?.Invoke(null, EventArgs.Empty); BeginQuit?.Invoke(null, EventArgs.Empty); }

        /// <summary>The late-bound application object (Preferences.Files.SupportPath ...).</summary>
        public static object ZcadApplication { get; } = new ComApplication();
        public static object AcadApplication => ZcadApplication;
        /// <summary>
        /// Gives null in this stub, unlike ZwCAD, which gives the application's main window, so
        /// dialogs shown with it as owner have no owner here.
        /// </summary>
        public static IWin32Window MainWindow => null;

        public static DialogResult ShowModalDialog(Form formToShow) => ShowModalDialog(null, formToShow, true);
        public static DialogResult ShowModalDialog(IWin32Window owner, Form formToShow) => ShowModalDialog(owner, formToShow, true);
        /// <summary>
        /// The persist argument is ignored here, whereas ZwCAD uses it to keep the dialog's size
        /// and position between showings.
        /// </summary>
        public static DialogResult ShowModalDialog(IWin32Window owner, Form formToShow, bool persist) => owner == null ? formToShow.ShowDialog() : formToShow.ShowDialog(owner);
        public static void ShowModelessDialog(Form formToShow) => ShowModelessDialog(null, formToShow, true);
        public static void ShowModelessDialog(IWin32Window owner, Form formToShow) => ShowModelessDialog(owner, formToShow, true);
        public static void ShowModelessDialog(IWin32Window owner, Form formToShow, bool persist)
        {
            // The window's events run once the command that shows it has ended (the program keeps it alive).
            if (owner == null) formToShow.Show(); else formToShow.Show(owner);
        }
        /// <summary>
        /// ZwCAD shows the message in a modal message box and waits for it to be closed; here the
        /// call returns at once.
        /// </summary>
        public static void ShowAlertDialog(string message) => HostConsole.Message("[提示] " + message);

        // ---- system variables ----
        static readonly Dictionary<string, object> vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            ["PICKSTYLE"] = (short)1, ["BACKGROUNDPLOT"] = (short)2, ["XCLIPFRAME"] = (short)2, ["OSMODE"] = (short)4133, ["CMDECHO"] = (short)1,
            ["FILEDIA"] = (short)1, ["ATTREQ"] = (short)1, ["ATTDIA"] = (short)0, ["PICKFIRST"] = (short)1, ["MIRRTEXT"] = (short)0,
            ["ORTHOMODE"] = (short)0, ["PDMODE"] = (short)0, ["LWDISPLAY"] = (short)0, ["CMDACTIVE"] = (short)0, ["SDI"] = (short)0,
        };
        static Database Db => HostApplicationServices.WorkingDatabase ?? throw new Runtime.Exception(ErrorStatus.NoActiveTransactions, "no drawing");
        static string NameOf(ObjectId id) => (id.Stub?.Object as SymbolTableRecord)?.Name ?? "";

        public static object GetSystemVariable(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "CLAYER": return NameOf(Db.Clayer);
                case "TEXTSTYLE": return NameOf(Db.Textstyle);
                case "DIMSTYLE": return NameOf(Db.Dimstyle);
                case "CELTYPE": return NameOf(Db.Celtype);
                case "DBMOD": return Db.Dbmod;
                case "TILEMODE": return (short)(Db.TileMode ? 1 : 0);
                case "INSUNITS": return (short)Db.Insunits;
                case "LTSCALE": return Db.Ltscale;
                case "TEXTSIZE": return Db.Textsize;
                case "DIMSCALE": return Db.Dimscale;
                case "CTAB": return LayoutManager.Current.CurrentLayout;
                case "DWGNAME": return Path.GetFileName(DocumentManager.MdiActiveDocument?.Name ?? "");
                case "DWGPREFIX": return (Path.GetDirectoryName(DocumentManager.MdiActiveDocument?.Name ?? "") ?? "") + Path.DirectorySeparatorChar;
                case "LASTPOINT": return DocumentManager.MdiActiveDocument?.LastPoint ?? Geometry.Point3d.Origin;
            }
            if (vars.TryGetValue(name, out var v)) return v;
            throw new Runtime.Exception(ErrorStatus.InvalidInput, "unknown system variable " + name);
        }

        public static void SetSystemVariable(string name, object value)
        {
            var db = Db;
            switch (name.ToUpperInvariant())
            {
                case "CLAYER": db.Clayer = Existing(db.Table<LayerTable>(db.LayerTableId), value); return;
                case "TEXTSTYLE": db.Textstyle = Existing(db.Table<TextStyleTable>(db.TextStyleTableId), value); return;
                case "DIMSTYLE": db.Dimstyle = Existing(db.Table<DimStyleTable>(db.DimStyleTableId), value); return;
                case "CELTYPE": db.Celtype = Existing(db.Table<LinetypeTable>(db.LinetypeTableId), value); return;
                case "TILEMODE": db.TileMode = Convert.ToInt32(value) != 0; return;
                case "INSUNITS": db.Insunits = (UnitsValue)Convert.ToInt32(value); return;
                case "LTSCALE": db.Ltscale = Convert.ToDouble(value); return;
                case "TEXTSIZE": db.Textsize = Convert.ToDouble(value); return;
                case "DIMSCALE": db.Dimscale = Convert.ToDouble(value); return;
                case "CTAB": LayoutManager.Current.CurrentLayout = value.ToString(); return;
                case "DBMOD": case "DWGNAME": case "DWGPREFIX": throw new Runtime.Exception(ErrorStatus.InvalidInput, name + " is read-only");
            }
            if (!vars.TryGetValue(name, out var old)) throw new Runtime.Exception(ErrorStatus.InvalidInput, "unknown system variable " + name);
            // Any value is stored without the range check ZwCAD makes, so an out-of-range OSMODE,
            // for example, is kept here where ZwCAD would reject it.
            vars[name] = old is short ? Convert.ToInt16(value) : old is double ? Convert.ToDouble(value) : old is string ? value.ToString() : value;
        }
        static ObjectId Existing(SymbolTable t, object name)
        {
            var id = t.IdOf(name?.ToString());
            return id.IsNull ? throw new Runtime.Exception(ErrorStatus.InvalidInput, "no " + name) : id;
        }

        /// <summary>COM-style application object: Preferences.Files.SupportPath, the loaded menu groups.</summary>
        public sealed class ComApplication
        {
            public ComPreferences Preferences { get; } = new ComPreferences();
            public ComMenuGroups MenuGroups { get; } = new ComMenuGroups();
            public string Version => Application.Version.ToString();
            public object ActiveDocument => DocumentManager.MdiActiveDocument;
        }
        public sealed class ComPreferences { public ComFiles Files { get; } = new ComFiles(); }
        public sealed class ComFiles { public string SupportPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Support"); }
        /// <summary>Menu groups loaded from (partial) menu files; a group is named after its file.</summary>
        public sealed class ComMenuGroups : IEnumerable
        {
            internal readonly List<ComMenuGroup> Groups = new List<ComMenuGroup>();
            public ComMenuGroup Load(string menuFileName)
            {
                if (!File.Exists(menuFileName)) throw new Runtime.Exception(ErrorStatus.FileNotFound, menuFileName);
                var g = new ComMenuGroup(this, Path.GetFileNameWithoutExtension(menuFileName));
                if (Groups.Any(x => string.Equals(x.Name, g.Name, StringComparison.OrdinalIgnoreCase))) throw new Runtime.Exception(ErrorStatus.DuplicateKey, g.Name);
                Groups.Add(g);
                HostConsole.Message("菜单组 " + g.Name + " 已加载。");
                return g;
            }
            public IEnumerator GetEnumerator() => Groups.ToList().GetEnumerator();
        }
        public sealed class ComMenuGroup
        {
            readonly ComMenuGroups owner;
            internal ComMenuGroup(ComMenuGroups owner, string name) { this.owner = owner; Name = name; }
            public string Name { get; }
            public void Unload() { owner.Groups.Remove(this); HostConsole.Message("菜单组 " + Name + " 已卸载。"); }
        }
    }

    public sealed class DocumentLock : IDisposable
    {
        /// <summary>
        /// Does nothing, so no lock is ever held or released; in ZwCAD disposing the lock unlocks
        /// the document.
        /// </summary>
        public void Dispose() { }
    }

    public class DocumentCollectionEventArgs : EventArgs
    {
        public DocumentCollectionEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }
    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public sealed class DocumentCollection : IEnumerable
    {
        readonly List<Document> docs = new List<Document>();
        Document active;
        int untitled;

        public event DocumentCollectionEventHandler DocumentActivated;
        public event DocumentCollectionEventHandler DocumentToBeDeactivated;
        public event DocumentCollectionEventHandler DocumentCreated;
        public event DocumentCollectionEventHandler DocumentToBeDestroyed;
        public event DocumentCollectionEventHandler DocumentBecameCurrent;

        public int Count => docs.Count;
        public Document CurrentDocument => active;
        /// <summary>
        /// Always true here, even while a command runs, whereas ZwCAD gives true only for code
        /// running in the application context rather than in a document's.
        /// </summary>
        public bool IsApplicationContext => true;
        public Document MdiActiveDocument
        {
            get => active;
            set
            {
                if (value == active) return;
                if (active != null) DocumentToBeDeactivated?.Invoke(this, new DocumentCollectionEventArgs(active));
                active = value;
                HostApplicationServices.WorkingDatabase = value?.Database;
                if (value != null) { DocumentBecameCurrent?.Invoke(this, new DocumentCollectionEventArgs(value)); DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(value)); }
            }
        }
        public IEnumerator GetEnumerator() => docs.ToList().GetEnumerator();

        /// <summary>Opens a drawing of the stand-in's text format as a new active document.</summary>
        public Document Open(string fileName) => Open(fileName, false, null);
        public Document Open(string fileName, bool forReadOnly) => Open(fileName, forReadOnly, null);
        public Document Open(string fileName, bool forReadOnly, string password)
        {
            var db = new Database(false, false);
            db.ReadDwgFile(fileName, FileOpenMode.OpenForReadAndAllShare, true, password);
            return Adopt(new Document(db, Path.GetFullPath(fileName), forReadOnly));
        }
        public Document Add(string templateFileName)
        {
            Database db;
            if (!string.IsNullOrEmpty(templateFileName) && File.Exists(templateFileName)) { db = new Database(false, false); db.ReadDwgFile(templateFileName, FileOpenMode.OpenForReadAndAllShare, true, null); }
            else db = new Database(true, false);
            return Adopt(new Document(db, "Drawing" + (++untitled) + ".dwg", false));  // no folder until it is saved
        }
        Document Adopt(Document d)
        {
            docs.Add(d);
            DocumentCreated?.Invoke(this, new DocumentCollectionEventArgs(d));
            MdiActiveDocument = d;
            return d;
        }
        internal void Close(Document d)
        {
            DocumentToBeDestroyed?.Invoke(this, new DocumentCollectionEventArgs(d));
            docs.Remove(d);
            if (active == d) { active = null; MdiActiveDocument = docs.LastOrDefault(); }
        }
        /// <summary>
        /// Never fails and locks nothing, unlike ZwCAD, which refuses a lock that conflicts with
        /// one already held.
        /// </summary>
        public DocumentLock LockDocument(Document d) => new DocumentLock();
    }

    public sealed class Document
    {
        internal Document(Database db, string name, bool readOnly)
        {
            Database = db; Name = name; IsReadOnly = readOnly;
            Editor = new Editor(this);
        }
        public Database Database { get; }
        public Editor Editor { get; }
        public string Name { get; internal set; }
        public bool IsReadOnly { get; }
        public bool IsActive => Application.DocumentManager.MdiActiveDocument == this;
        public TransactionManager TransactionManager => Database.TransactionManager;
        public Hashtable UserData { get; } = new Hashtable();
        public string CommandInProgress { get; internal set; } = "";
        internal Geometry.Point3d LastPoint;
        internal readonly Dictionary<Type, object> CommandObjects = new Dictionary<Type, object>();

        public event EventHandler ImpliedSelectionChanged;
        public event EventHandler<CommandEventArgs> CommandWillStart;
        public event EventHandler<CommandEventArgs> CommandEnded;
        internal void RaiseImpliedSelectionChanged() => ImpliedSelectionChanged?.Invoke(this, EventArgs.Empty);
        internal void RaiseCommand(string name, bool start) => (start ? CommandWillStart : CommandEnded)?.Invoke(this, new CommandEventArgs(name));

        public DocumentLock LockDocument() => new DocumentLock();
        /// <summary>
        /// The mode, the command names and promptIfFails are all ignored here; ZwCAD applies the
        /// requested mode.
        /// </summary>
        public DocumentLock LockDocument(DocumentLockMode lockMode, string globalCommandName, string localCommandName, bool promptIfFails) => new DocumentLock();

        /// <summary>Queues the text to run once the current command has ended; newlines (or, when the text has
        /// none, spaces) separate the command from its answers.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
            => HostConsole.Defer(this, command);

        public void CloseAndDiscard() => Application.DocumentManager.Close(this);
        public void CloseAndSave(string fileName) { Database.SaveAs(fileName, DwgVersion.Current); Application.DocumentManager.Close(this); }
    }

    public enum DocumentLockMode { NotLocked = 0, AutoWrite = 1, NotLockedProtectedAutoWrite = 2, ProtectedAutoWrite = 4, Read = 8, Write = 16, ExclusiveWrite = 32 }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(string name) { GlobalCommandName = name; }
        public string GlobalCommandName { get; }
    }
}
