/*
 * Pairs a family instance with a point, and stores an object on a Revit element as Base64 text of
 * its BinaryFormatter form in a text parameter. ElementDataStore fixes the parameter name, group
 * and flags at construction. Load reads the parameter and decodes it, falling back on any failure.
 * Save encodes a value and writes it, and must run inside an open transaction because it sets a
 * parameter.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using Autodesk.Revit.DB;

namespace SingletonHolders
{
    public struct FamilyPlacement
    {
        public FamilyInstance Instance;
        public XYZ Location;

        public FamilyPlacement(
          FamilyInstance cp,
          XYZ p)
        {
            this.Instance = cp;
            this.Location = p;
        }
    }

    /// <summary>
    /// T must be a class with a parameterless constructor so Load can return new T() as its
    /// fallback.
    /// </summary>
    public sealed class ElementDataStore<T> where T : class, new()
    {
        protected string ParameterName;
        protected string ParameterGroup;
        protected bool IsInstance;
        protected bool Searchable;

        /// <summary>
        /// Private, so callers must give a parameter name and group.
        /// </summary>
        ElementDataStore() { }

        public ElementDataStore(string key, string name)
        {
            this.ParameterName = key;
            this.ParameterGroup = name;
            // Every store built this way uses a type-level, searchable parameter; no shown code
            // changes these flags.
            this.IsInstance = false;
            this.Searchable = true;
        }

        public T Load(Element e, bool createNewIfNotFound)
        {
            var data = PositionConstants.GetParameter(e, ParameterName, ParameterGroup, ParameterType.Text, IsInstance, Searchable).AsString();

            // A parameter with no value yields a new T when createNewIfNotFound is true, otherwise
            // null.
            if (data == null) return createNewIfNotFound ? new T() : null;

            byte[] raw;

            try
            {
                raw = Convert.FromBase64String(data);
            }

            catch (FormatException)
            {
                // Text that is not valid Base64 takes the same fallback.
                return createNewIfNotFound ? new T() : null;
            }

            MemoryStream stream = new MemoryStream(raw);

            stream.Seek(0, SeekOrigin.Begin);

            var formatter = new BinaryFormatter();
            formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
            formatter.Binder = new SameAssemblyTypeBinder();

            T z;

            try
            {
                z = (T)formatter.Deserialize(stream);
            }

            catch
            {
                // A cast to T is inside the try, so data of another type also takes the fallback
                // instead of throwing.
                return createNewIfNotFound ? new T() : null;
            }

            return z;
        }

        public void Save(Element e, T value)
        {
            var formatter = new BinaryFormatter();

            var stream = new MemoryStream();

            formatter.Serialize(stream, value);

            stream.Seek(0, SeekOrigin.Begin);

            byte[] bytes = new byte[stream.Length];

            int kount = stream.Read(bytes, 0, (int)stream.Length);

            stream.Seek(0, SeekOrigin.Begin);

            // Base64 turns the binary bytes into text a text parameter can hold; Load reverses
            // this step.
            string theString = Convert.ToBase64String(bytes);

            bool rstatus = PositionConstants.GetParameter(e, ParameterName, ParameterGroup, ParameterType.Text, IsInstance, Searchable).Set(theString);
        }
    }
}
