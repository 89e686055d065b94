using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace SingletonHolders
{
    public sealed class DuctSelectionFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        const BuiltInCategory ductCat = BuiltInCategory.OST_DuctCurves;

        double maxLength = -1;
        double minLength = -1;

        public DuctSelectionFilter(double max, double min)
        {
            this.maxLength = max;
            this.minLength = min;
        }
        public DuctSelectionFilter()
        { }

        #region ISelectionFilter Members
        public bool AllowElement(Element e)
        {
            bool retVal = (e.Category != null && e.Category.Id.IntegerValue == (int)ductCat);

            if (retVal && (this.minLength > -1 || this.maxLength > -1))
            {
                Autodesk.Revit.DB.Mechanical.Duct duct = e as Autodesk.Revit.DB.Mechanical.Duct;
                if (duct != null)
                {
                    LocationCurve locCurve = duct.Location as LocationCurve;
                    if (locCurve != null)
                    {
                        XYZ p1 = locCurve.Curve.GetEndPoint(0);
                        XYZ p2 = locCurve.Curve.GetEndPoint(1);
                        double length = p1.DistanceTo(p2);

                        if (this.maxLength > -1)
                            retVal = retVal && length < this.maxLength;

                        if (this.minLength > -1)
                            retVal = retVal && length > this.minLength;
                    }
                }
            }
                
            return retVal;
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }
        #endregion
    }

    /// <summary>
    /// a new Window Classed to provide Window Focus to the ShowDialog
    /// </summary>
    public sealed class WindowHandleWrapper2 : System.Windows.Forms.IWin32Window
    {
        IntPtr m_hWnd;
        public WindowHandleWrapper2(IntPtr h)
        {
            m_hWnd = h;
        }
        public IntPtr Handle
        {
            get { return m_hWnd; }
        }
    }

    public sealed partial class CommandState
    {
        private int state;

        public CommandState()
        {
        }
    }

    public sealed partial class PointLayoutEventHandler : Autodesk.Revit.UI.IExternalEventHandler
    {
        private CommandState commandState = new CommandState();

        public List<List<string>> deviationList { get; set; }
        public System.Windows.Forms.IWin32Window ownerWindow { get; set; }
        public Autodesk.Revit.DB.XYZ zoomXYZ { get; set; }
        public System.Drawing.Point hitPoint { get; set; }
        public IntPtr hitHwnd { get; set; }
        public Action<List<Guid>> callback { get; set; }

        public CommandState CommandState
        {
            get { return commandState; }
        }

        #region IExternalEventHandler Members

        public string GetName()
        {
            return "Zoom Handler";
        }

        public void Execute(UIApplication uiapp)
        {
            switch (CommandState.dpo())
            {
                case ColumnKind.None:
                    return;

                case ColumnKind.SelectMapped:
                    {
                        dqb(uiapp, "Select any mapped member...", false);
                        DialogResult dr = MessageBox.Show("Options are for the Duct CleanOut tool.");
                    }
                    return;
                case ColumnKind.SelectHalfway:
                    {
                        dqb(uiapp, "Select halfway members...", true);
                        DialogResult dr = MessageBox.Show("Options are for the Duct CleanOut tool.");
                    }
                    return;
                case ColumnKind.SelectNearby:
                    dpz(uiapp, "Selecting nearby members...");
                    return;
                case ColumnKind.SelectWider:
                    dqa(uiapp, "Selecting wider members...");
                    return;
                case ColumnKind.SelectWiderAndNearby:
                    dqa(uiapp, "Selecting wider members...");
                    dpz(uiapp, "Selecting nearby members...");
                    return;
                case ColumnKind.SelectCollinear:
                    dpy(uiapp, "Selecting nearby collinear members...", 3.0);
                    return;
                case ColumnKind.Idle:
                    break;
                default:
                    {
                        DialogResult dr = MessageBox.Show("The External Event was called.  ");
                    }
                    break;
            }
        }

        #endregion
    }

    public sealed class SameAssemblyTypeBinder : System.Runtime.Serialization.SerializationBinder
    {
        public SameAssemblyTypeBinder()
        {
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = null;
            if (typeName == StringLookup.cvi(40468))
            {
                string fullName = System.Reflection.Assembly.GetExecutingAssembly().FullName;
                type = Type.GetType(string.Format(StringLookup.cvi(40531), typeName, fullName));
            }
            else
            {
                type = Type.GetType(string.Format(StringLookup.cvi(40531), typeName, assemblyName));
            }
            if (!IsStoredDataType(type ?? Type.GetType(System.Reflection.Assembly.CreateQualifiedName(assemblyName, typeName))))
            {
                throw new System.Runtime.Serialization.SerializationException(typeName);
            }
            return type;
        }

        // the stored data holds this assembly's classes, the generic collections and primitive values alone
        internal static bool IsStoredDataType(Type type)
        {
            if (type == null)
            {
                return false;
            }
            if (type.IsArray)
            {
                return IsStoredDataType(type.GetElementType());
            }
            if (type.IsPrimitive || type == typeof(string) || type.Assembly == typeof(SameAssemblyTypeBinder).Assembly)
            {
                return true;
            }
            return type.IsGenericType && type.Namespace == typeof(List<>).Namespace && type.Assembly == typeof(object).Assembly
                && Array.TrueForAll(type.GetGenericArguments(), IsStoredDataType);
        }
    }

    public sealed class VersionedTypeBinder : System.Runtime.Serialization.SerializationBinder
    {
        public VersionedTypeBinder()
        {
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            string fullName = System.Reflection.Assembly.GetExecutingAssembly().FullName;
            Type type = null;
            if (typeName == StringLookup.cvi(40548))
            {
                typeName = string.Format(StringLookup.cvi(40531), StringLookup.cvi(40659), fullName) + StringLookup.cvi(40766);
                type = Type.GetType(string.Format(StringLookup.cvi(40531), typeName, assemblyName));
            }
            else if (typeName == StringLookup.cvi(40771))
            {
                type = Type.GetType(string.Format(StringLookup.cvi(40531), typeName, fullName));
            }
            else
            {
                type = Type.GetType(string.Format(StringLookup.cvi(40531), typeName, assemblyName));
            }
            return type;
        }
    }
}
