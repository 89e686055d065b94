using System.IO;
using Autodesk.Revit.DB;

namespace SingletonHolders
{
    internal sealed partial class SleeveSelectionFilter
    {
        private sealed partial class ElementBox
        {
            public bool Matches(DevicePoint point) => point.ElementId == Element.Id;
        }

        private sealed partial class ElementIdBox
        {
            public bool Matches(DevicePoint point) => point.ElementId == ChildId;
        }
    }

    public static partial class PositionConstants
    {
        /// <summary>
        /// The element's parameter of this name (or its type's), where ElementDataStore keeps its data. Where the element has
        /// none, the parameter is made: a shared parameter of this type in the group of this name, bound to the element's
        /// category, on its instances (or on its types: an element without a type holds it itself); where the parameter is
        /// bound already, the element's category is added to its binding. The user's shared parameter file is put back after.
        /// </summary>
        public static Parameter GetParameter(Element element, string parameterName, string groupName, ParameterType type, bool isInstance, bool searchable)
        {
            Parameter parameter = FindParameter(element, parameterName);
            if (parameter != null)
            {
                return parameter;
            }
            Autodesk.Revit.ApplicationServices.Application application = element.Document.Application;
            string userFile = application.SharedParametersFilename;
            string file = Path.Combine(Path.GetTempPath(), groupName + ".txt");
            if (!File.Exists(file))
            {
                File.WriteAllText(file, "");
            }
            try
            {
                application.SharedParametersFilename = file;
                DefinitionFile definitions = application.OpenSharedParameterFile();
                DefinitionGroup group = definitions.Groups.get_Item(groupName) ?? definitions.Groups.Create(groupName);
                Definition definition = group.Definitions.get_Item(parameterName) ?? group.Definitions.Create(new ExternalDefinitionCreationOptions(parameterName, type) { Visible = searchable });
                ElementBinding bound = element.Document.ParameterBindings.get_Item(definition) as ElementBinding;
                CategorySet categories = bound?.Categories ?? application.Create.NewCategorySet();
                categories.Insert(element.Category);
                if (bound != null)
                {
                    element.Document.ParameterBindings.ReInsert(definition, bound);
                }
                else
                {
                    Binding binding = isInstance || element.GetTypeId() == ElementId.InvalidElementId ? (Binding)application.Create.NewInstanceBinding(categories) : application.Create.NewTypeBinding(categories);
                    element.Document.ParameterBindings.Insert(definition, binding);
                }
            }
            finally
            {
                application.SharedParametersFilename = userFile;
            }
            return FindParameter(element, parameterName);
        }

        private static Parameter FindParameter(Element element, string parameterName) => element.LookupParameter(parameterName) ?? element.Document.GetElement(element.GetTypeId())?.LookupParameter(parameterName);
    }
}
