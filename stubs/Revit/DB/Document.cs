// Stand-in for Revit's API (Autodesk.Revit.DB.Document): the model read from a model file (see README): its elements by id,
// the transaction open on it, and a log of what the transactions did.
using System;
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        internal readonly SortedDictionary<int, Element> elements = new SortedDictionary<int, Element>();

        private readonly Dictionary<BuiltInCategory, Category> categories = new Dictionary<BuiltInCategory, Category>();

        /// <summary>What the transactions on this document did, in order.</summary>
        internal readonly List<string> Log = new List<string>();

        internal Transaction OpenTransaction;

        internal TransactionGroup OpenGroup;

        internal Document(Application application) { Application = application; }

        public Application Application { get; }

        public string Title { get; internal set; } = "";

        public string PathName { get; internal set; } = "";

        public bool IsFamilyDocument { get; internal set; }

        public bool IsModifiable => OpenTransaction != null;

        public Element GetElement(ElementId id) => id != null && elements.TryGetValue(id.IntegerValue, out Element e) ? e : null;

        public void Regenerate()
        {
            if (!IsModifiable) throw new Exceptions.ModificationOutsideTransactionException();
            Log.Add("regenerated");
        }

        internal Category GetCategory(BuiltInCategory builtIn)
        {
            if (!categories.TryGetValue(builtIn, out Category c)) categories[builtIn] = c = new Category(builtIn);
            return c;
        }

        internal void Add(Element element)
        {
            element.Document = this;
            elements[element.Id.IntegerValue] = element;
        }

        /// <summary>Records a change made by the API; the open transaction undoes it if it rolls back.</summary>
        internal void Modify(Action undo)
        {
            if (OpenTransaction == null) throw new Exceptions.ModificationOutsideTransactionException();
            OpenTransaction.undo.Add(undo);
        }
    }
}
