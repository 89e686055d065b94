// Stand-in for Revit's API (Autodesk.Revit.DB.DefinitionFile, DefinitionGroups, DefinitionGroup, Definitions,
// ExternalDefinition, ExternalDefinitionCreationOptions, CategorySet, Binding, InstanceBinding, TypeBinding, BindingMap,
// Document.ParameterBindings): shared parameters kept in a plain text file of the stand-in's own (a line per group, and
// a line "group<TAB>name<TAB>type<TAB>visible" per parameter); binding one to categories gives each element of them (an
// instance binding) or each of their types (a type binding) that parameter, a change of the document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class DefinitionFile
    {
        private readonly string path;

        private DefinitionFile(string path)
        {
            this.path = path;
            Groups = new DefinitionGroups(this);
            foreach (string[] line in File.ReadAllLines(path).Where(l => l.Length > 0).Select(l => l.Split('\t')))
            {
                DefinitionGroup group = Groups.get_Item(line[0]) ?? Groups.Add(line[0]);
                if (line.Length == 4) group.Definitions.Add(new ExternalDefinition(line[1], (ParameterType)Enum.Parse(typeof(ParameterType), line[2]), bool.Parse(line[3])));
            }
        }

        public DefinitionGroups Groups { get; }

        /// <summary>The file's definitions, or null where there is no such file.</summary>
        internal static DefinitionFile Open(string path) => string.IsNullOrEmpty(path) || !File.Exists(path) ? null : new DefinitionFile(path);

        internal void Write() => File.WriteAllLines(path, Groups.SelectMany(g => new[] { g.Name }.Concat(g.Definitions.Cast<ExternalDefinition>()
            .Select(d => string.Join("\t", g.Name, d.Name, d.ParameterType, d.Visible)))));
    }

    public partial class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        private readonly DefinitionFile file;
        private readonly List<DefinitionGroup> groups = new List<DefinitionGroup>();

        internal DefinitionGroups(DefinitionFile file) { this.file = file; }

        public DefinitionGroup get_Item(string name) => groups.FirstOrDefault(g => g.Name == name);

        public DefinitionGroup Create(string name)
        {
            if (get_Item(name) != null) throw new Exceptions.ArgumentException("A group of this name exists: " + name);
            DefinitionGroup group = Add(name);
            file.Write();
            return group;
        }

        internal DefinitionGroup Add(string name)
        {
            var group = new DefinitionGroup(name, file);
            groups.Add(group);
            return group;
        }

        public IEnumerator<DefinitionGroup> GetEnumerator() => groups.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class DefinitionGroup
    {
        internal DefinitionGroup(string name, DefinitionFile file) { Name = name; Definitions = new Definitions(file); }

        public string Name { get; }

        public Definitions Definitions { get; }
    }

    public partial class Definitions : IEnumerable<Definition>
    {
        private readonly DefinitionFile file;
        private readonly List<Definition> items = new List<Definition>();

        internal Definitions(DefinitionFile file) { this.file = file; }

        public Definition get_Item(string name) => items.FirstOrDefault(d => d.Name == name);

        public Definition Create(ExternalDefinitionCreationOptions option)
        {
            if (get_Item(option.Name) != null) throw new Exceptions.ArgumentException("A parameter of this name exists in the group: " + option.Name);
            var definition = new ExternalDefinition(option.Name, option.Type, option.Visible);
            items.Add(definition);
            file.Write();
            return definition;
        }

        internal void Add(Definition definition) => items.Add(definition);

        public IEnumerator<Definition> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ParameterType type) { Name = name; Type = type; }

        public string Name { get; set; }

        public ParameterType Type { get; set; }

        public bool Visible { get; set; } = true;
    }

    public partial class ExternalDefinition : Definition
    {
        internal ExternalDefinition(string name, ParameterType type, bool visible) : base(name, type) { Visible = visible; }

        public bool Visible { get; }
    }

    public partial class CategorySet : IEnumerable
    {
        private readonly List<Category> items = new List<Category>();

        internal CategorySet() { }

        public bool Insert(Category category)
        {
            if (category == null || !category.AllowsBoundParameters || Contains(category)) return false;
            items.Add(category);
            return true;
        }

        public bool Contains(Category category) => category != null && items.Any(c => c.Id == category.Id);

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public abstract partial class Binding
    {
    }

    public abstract partial class ElementBinding : Binding
    {
        internal ElementBinding(CategorySet categories) { Categories = categories; }

        public CategorySet Categories { get; set; }
    }

    public partial class InstanceBinding : ElementBinding
    {
        internal InstanceBinding(CategorySet categories) : base(categories) { }
    }

    public partial class TypeBinding : ElementBinding
    {
        internal TypeBinding(CategorySet categories) : base(categories) { }
    }

    public partial class BindingMap
    {
        private readonly Document document;
        private readonly Dictionary<string, Binding> bindings = new Dictionary<string, Binding>();

        internal BindingMap(Document document) { this.document = document; }

        public bool Contains(Definition key) => bindings.ContainsKey(key.Name);

        public Binding get_Item(Definition key) => bindings.TryGetValue(key.Name, out Binding item) ? item : null;

        /// <summary>Binds the parameter to the binding's categories: each element (or type) of them gets it, empty.</summary>
        public bool Insert(Definition key, Binding item) => !Contains(key) && Bind(key, item);

        /// <summary>Binds a bound parameter anew: the elements of a category added get it, those that had it keep their value.</summary>
        public bool ReInsert(Definition key, Binding item) => Bind(key, item);

        private bool Bind(Definition key, Binding item)
        {
            var binding = (ElementBinding)item;
            bool onTypes = binding is TypeBinding;
            StorageType storage = key.ParameterType == ParameterType.Text ? StorageType.String
                : key.ParameterType == ParameterType.Integer || key.ParameterType == ParameterType.YesNo ? StorageType.Integer : StorageType.Double;
            List<Element> holders = document.elements.Values.Where(e => binding.Categories.Contains(e.Category) && (e is ElementType) == onTypes && e.LookupParameter(key.Name) == null).ToList();
            Binding before = get_Item(key);
            document.Modify(() => { if (before == null) bindings.Remove(key.Name); else bindings[key.Name] = before; holders.ForEach(e => e.parameters.RemoveAll(p => p.Definition == key)); });
            bindings[key.Name] = item;
            holders.ForEach(e => e.parameters.Add(new Parameter(e, key, storage, null)));
            return true;
        }
    }

    public partial class Document
    {
        private BindingMap parameterBindings;

        public BindingMap ParameterBindings => parameterBindings ?? (parameterBindings = new BindingMap(this));
    }
}
