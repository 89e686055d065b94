// Stand-in for Revit's API (Autodesk.Revit.DB.Transaction, TransactionGroup, TransactionStatus): one open transaction per
// document; a rollback undoes its changes, a group's rollback undoes the transactions committed inside it.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed, Pending, Error, Proceed }

    public partial class Transaction : IDisposable
    {
        private readonly Document document;
        private string name;
        private TransactionStatus status = TransactionStatus.Uninitialized;
        internal readonly List<Action> undo = new List<Action>();

        public Transaction(Document document) { this.document = document; }

        public Transaction(Document document, string name) : this(document) { this.name = name; }

        public TransactionStatus Start() => Start(name);

        public TransactionStatus Start(string transactionName)
        {
            if (status != TransactionStatus.Uninitialized) throw new Exceptions.InvalidOperationException("The transaction has already been started.");
            if (document.OpenTransaction != null) throw new Exceptions.InvalidOperationException("Starting a new transaction is not permitted: another transaction is open in the document.");
            name = transactionName;
            document.OpenTransaction = this;
            return status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            End();
            document.OpenGroup?.undo.AddRange(undo);
            return Ended(TransactionStatus.Committed);
        }

        public TransactionStatus RollBack()
        {
            End();
            for (int i = undo.Count - 1; i >= 0; i--) undo[i]();
            return Ended(TransactionStatus.RolledBack);
        }

        public void Dispose()
        {
            if (status == TransactionStatus.Started) RollBack();
        }

        private void End()
        {
            if (status != TransactionStatus.Started) throw new Exceptions.InvalidOperationException("The transaction has not been started or has already ended.");
            document.OpenTransaction = null;
        }

        private TransactionStatus Ended(TransactionStatus end)
        {
            document.Log.Add("transaction '" + name + "' " + end + " (" + undo.Count + " changes)");
            return status = end;
        }
    }

    public partial class TransactionGroup : IDisposable
    {
        private readonly Document document;
        private string name;
        private TransactionStatus status = TransactionStatus.Uninitialized;
        internal readonly List<Action> undo = new List<Action>();

        public TransactionGroup(Document document) { this.document = document; }

        public TransactionStatus Start(string groupName)
        {
            if (status != TransactionStatus.Uninitialized) throw new Exceptions.InvalidOperationException("The transaction group has already been started.");
            if (document.OpenTransaction != null || document.OpenGroup != null) throw new Exceptions.InvalidOperationException("Starting a transaction group is not permitted while a transaction or group is open.");
            name = groupName;
            document.OpenGroup = this;
            return status = TransactionStatus.Started;
        }

        public TransactionStatus Assimilate() => End(TransactionStatus.Committed, "assimilated");

        public TransactionStatus RollBack()
        {
            for (int i = undo.Count - 1; i >= 0; i--) undo[i]();
            return End(TransactionStatus.RolledBack, "rolled back");
        }

        public void Dispose()
        {
            if (status == TransactionStatus.Started) RollBack();
        }

        private TransactionStatus End(TransactionStatus end, string how)
        {
            if (status != TransactionStatus.Started) throw new Exceptions.InvalidOperationException("The transaction group has not been started or has already ended.");
            if (document.OpenTransaction != null) throw new Exceptions.InvalidOperationException("A transaction is still open inside the group.");
            document.OpenGroup = null;
            document.Log.Add("transaction group '" + name + "' " + how + " (" + undo.Count + " changes)");
            return status = end;
        }
    }
}
