// Stand-in for Revit's API (Autodesk.Revit.UI.Selection.Selection, ISelectionFilter, ObjectType): the user's picks,
// answered from the script of answers (pick=<element id>, point=x,y,z); none left means the user cancelled.
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Nothing, Element, PointOnElement, Edge, Face, LinkedElement, Subelement }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);

        bool AllowReference(Reference reference, XYZ position);
    }

    public partial class Selection
    {
        private readonly UIDocument owner;

        internal Selection(UIDocument owner) { this.owner = owner; }

        public Reference PickObject(ObjectType objectType) => PickObject(objectType, null, "");

        public Reference PickObject(ObjectType objectType, string statusPrompt) => PickObject(objectType, null, statusPrompt);

        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            Document document = owner.Document;
            string answer;
            while ((answer = document.Application.Answers.Take("pick")) != null)
            {
                Element element = document.GetElement(new ElementId(int.Parse(answer)));
                if (element == null) continue;
                var reference = new Reference(element, (element.Location as LocationPoint)?.Point);
                if (selectionFilter == null || (selectionFilter.AllowElement(element) && selectionFilter.AllowReference(reference, reference.GlobalPoint))) return reference;
            }
            throw new OperationCanceledException("The user aborted the pick operation: " + statusPrompt);
        }

        public XYZ PickPoint(string statusPrompt)
        {
            string answer = owner.Document.Application.Answers.Take("point") ?? throw new OperationCanceledException("The user aborted the pick operation: " + statusPrompt);
            return XYZ.Parse(answer);
        }
    }
}
