/*
 * Stores any serializable object on a Revit element as Base64 text in a storage parameter. Save
 * binary-serializes the object and writes the encoded string. Load reads the string back and
 * deserializes it. Both go through StorageParameterHelper with the storage name, field name and
 * flags set in the constructor, so reading back needs a store built with the same names.
 * PointInstance pairs a family instance with a point.
 */
using System;
using System.IO;
using Autodesk.Revit.DB;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace App.Holders
{
  public sealed class ElementDataStore<T0> where T0 : class, new()
  {
    protected string paramName;
    protected string paramKey;
    protected bool isInstance;
    protected bool useTypeParam;

    private ElementDataStore()
    {
    }

    public ElementDataStore(string storageName, string fieldName)
    {
      this.paramName = storageName;
      this.paramKey = fieldName;
      this.isInstance = false;
      this.useTypeParam = true;
    }

    public T0 Load(Element Element, bool createIfNotExists)
    {
      string val2 = StorageParameterHelper.getStorageParameter(Element, this.paramName, this.paramKey, ParameterType.Text, this.isInstance, this.useTypeParam).AsString();
      // A null string means nothing has been saved yet. createIfNotExists then chooses between a
      // fresh empty object and null.
      if (val2 == null)
      {
        if (createIfNotExists)
        {
          return Activator.CreateInstance<T0>();
        }
        return default(T0);
      }

      MemoryStream input = new MemoryStream(Convert.FromBase64String(val2));
      input.Position = 0L;
      BinaryFormatter binaryFormatter = new BinaryFormatter();
      binaryFormatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
      binaryFormatter.Binder = new LocalAssemblyBinder();
      T0 val3 = default(T0);
      try
      {
        val3 = (T0)binaryFormatter.Deserialize(input);
      }
      catch
      {
        // Data that cannot be deserialized is handled the same way as absent data instead of
        // throwing.
        if (createIfNotExists)
        {
          return Activator.CreateInstance<T0>();
        }
        return default(T0);
      }
      return val3;
    }

    public void Save(Element Element, T0 objectToWrite)
    {
      BinaryFormatter binaryFormatter = new BinaryFormatter();
      MemoryStream stream = new MemoryStream();
      binaryFormatter.Serialize(stream, objectToWrite);
      stream.Position = 0L;
      byte[] array = new byte[stream.Length];
      stream.Read(array, 0, (int)stream.Length);
      stream.Position = 0L;
      string val = Convert.ToBase64String(array);
      bool isSet = StorageParameterHelper.getStorageParameter(Element, this.paramName, this.paramKey, ParameterType.Text, this.isInstance, this.useTypeParam).Set(val);
    }
  }

  public struct PointInstance
  {
    public FamilyInstance Instance;
    public XYZ Position;

    public PointInstance(FamilyInstance fi, XYZ xyz)
    {
      Instance = fi;
      Position = xyz;
    }
  }
}
