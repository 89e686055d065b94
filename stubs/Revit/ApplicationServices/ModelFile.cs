// Stand-in plumbing for Revit's documents: reads a model file (XML, format in the README) into a Document.
using System;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    internal static class ModelFile
    {
        public static Document Read(Application application, string path)
        {
            XElement root = XDocument.Load(path).Root;
            var document = new Document(application)
            {
                Title = (string)root.Attribute("title") ?? System.IO.Path.GetFileNameWithoutExtension(path),
                PathName = (string)root.Attribute("path") ?? path,
                IsFamilyDocument = (bool?)root.Attribute("family") ?? false,
            };
            foreach (XElement e in root.Elements("element")) document.Add(ReadElement(document, e));
            foreach (XElement a in root.Elements("answer")) application.Answers.Add((string)a.Attribute("kind") + "=" + a.Value);
            return document;
        }

        private static Element ReadElement(Document document, XElement x)
        {
            string className = (string)x.Attribute("class") ?? "Element";
            Type type = typeof(Element).Assembly.GetTypes().FirstOrDefault(t => t.Name == className && typeof(Element).IsAssignableFrom(t))
                ?? throw new FormatException("model file: no element class " + className);
            var element = (Element)Activator.CreateInstance(type, true);
            element.Attributes = x.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
            element.Id = new ElementId((int)x.Attribute("id"));
            element.Name = (string)x.Attribute("name") ?? "";
            if (x.Attribute("category") != null) element.Category = document.GetCategory((BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), (string)x.Attribute("category")));
            if (x.Attribute("level") != null) element.LevelId = new ElementId((int)x.Attribute("level"));
            if (x.Attribute("type") != null) element.typeId = new ElementId((int)x.Attribute("type"));
            if (x.Attribute("point") != null) element.Location = new LocationPoint(XYZ.Parse((string)x.Attribute("point")));
            if (x.Attribute("start") != null) element.Location = new LocationCurve(Line.CreateBound(XYZ.Parse((string)x.Attribute("start")), XYZ.Parse((string)x.Attribute("end"))));
            foreach (XElement p in x.Elements("parameter")) element.parameters.Add(ReadParameter(element, p));
            return element;
        }

        private static Parameter ReadParameter(Element element, XElement p)
        {
            string text = (string)p.Attribute("value");
            var storage = (StorageType)Enum.Parse(typeof(StorageType), (string)p.Attribute("type") ?? "String");
            object value = text == null ? null
                : storage == StorageType.Double ? (object)(double)p.Attribute("value")
                : storage == StorageType.Integer ? (int)p.Attribute("value")
                : storage == StorageType.ElementId ? new ElementId((int)p.Attribute("value"))
                : (object)text;
            ParameterType kind = storage == StorageType.String ? ParameterType.Text : storage == StorageType.Double ? ParameterType.Number : ParameterType.Integer;
            var parameter = new Parameter(element, new Definition((string)p.Attribute("name"), kind), storage, value)
            {
                IsReadOnly = (bool?)p.Attribute("readOnly") ?? false,
            };
            return parameter;
        }
    }
}
