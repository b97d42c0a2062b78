// Stand-in for ZwCAD's ZwSoft.ZwCAD.DatabaseServices.TransactionManager and Transaction: nested
// transactions over the in-memory drawing. Each object a transaction opens is filed first; Abort, or
// Dispose without Commit, puts every such object back as it was and takes out the objects it added.
using System;
using System.Collections.Generic;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public class TransactionManager : RXObject
    {
        internal readonly Database Db;
        readonly List<Transaction> stack = new List<Transaction>();
        internal TransactionManager(Database db) { Db = db; }

        public Transaction StartTransaction() { var t = new Transaction(this, stack.Count > 0 ? stack[stack.Count - 1] : null); stack.Add(t); return t; }
        /// <summary>
        /// Unlike ZwCAD, where StartOpenCloseTransaction returns an OpenCloseTransaction, this stub
        /// returns an ordinary nested Transaction, so aborting it restores its filed objects just
        /// as StartTransaction's would.
        /// </summary>
        public Transaction StartOpenCloseTransaction() => StartTransaction();
        public Transaction TopTransaction => stack.Count > 0 ? stack[stack.Count - 1] : null;
        public int NumberOfActiveTransactions => stack.Count;
        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
            => TopTransaction != null ? TopTransaction.GetObject(id, mode, openErased) : id.Open(mode, openErased);
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) => TopTransaction?.AddNewlyCreatedDBObject(obj, add);
        /// <summary>
        /// QueueForGraphicsFlush and FlushGraphics have empty bodies here, so nothing is redrawn.
        /// </summary>
        public void QueueForGraphicsFlush() { }
        public void FlushGraphics() { }
        internal void Pop(Transaction t) { stack.Remove(t); }
    }

    public class Transaction : DisposableWrapper
    {
        readonly TransactionManager tm;
        readonly Transaction parent;
        readonly Dictionary<DBObject, string> before = new Dictionary<DBObject, string>();
        readonly List<DBObject> created = new List<DBObject>();
        bool done;

        internal Transaction(TransactionManager tm, Transaction parent) { this.tm = tm; this.parent = parent; }

        public TransactionManager TransactionManager => tm;

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false, false);
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => GetObject(id, mode, openErased, false);
        /// <summary>
        /// forceOpenOnLockedLayer is ignored here, while in ZwCAD it lets an entity on a locked
        /// layer open for write.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            var o = id.Open(mode, openErased);
            Touch(o);
            return o;
        }

        /// <summary>Files the object's state the first time this transaction sees it.</summary>
        internal void Touch(DBObject o)
        {
            if (done || o.Stub == null || before.ContainsKey(o) || created.Contains(o)) return;
            before[o] = Filer.Write(o);
        }

        internal void Created(DBObject o) { if (!done) created.Add(o); }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (!add) { obj.Erase(); return; }
            if (obj.Stub != null && !created.Contains(obj) && !before.ContainsKey(obj)) created.Add(obj);
        }

        public void Commit()
        {
            if (done) return;
            done = true;
            if (parent != null)
            {
                foreach (var kv in before)
                    if (!parent.before.ContainsKey(kv.Key) && !parent.created.Contains(kv.Key)) parent.before[kv.Key] = kv.Value;
                parent.created.AddRange(created);
            }
            if (before.Count > 0 || created.Count > 0) tm.Db.Modified = true;
            tm.Pop(this);
        }

        public void Abort()
        {
            if (done) return;
            done = true;
            var db = tm.Db;
            foreach (var kv in before)
                if (kv.Key.Stub != null) Filer.Read(kv.Value, kv.Key, h => db.IdFor(h));
            for (int i = created.Count - 1; i >= 0; i--) db.Unadd(created[i]);
            tm.Pop(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (!done) Abort();
        }
    }
}
