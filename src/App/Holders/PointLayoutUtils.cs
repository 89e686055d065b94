/*
 * Holds shared state and constants for point layout work: a selection filter that accepts elements
 * by exact runtime type, conversion factors from Revit's internal feet, and one tolerance value
 * exposed under three names. Points and LastMessage are static, so every caller in the process
 * shares the same list and message.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace App.Holders
{

  internal sealed partial class PointLayoutUtils
  {
    private sealed class TypeSelectionFilter : ISelectionFilter
    {
      private Type type;
      public TypeSelectionFilter(Type Type)
      {
        this.type = Type;                
      }
      public bool AllowElement(Element Element)
      {
        // Exact type comparison, so subclasses of the given type are rejected.
        return Element.GetType() == this.type;
      }

      public bool AllowReference(Reference Reference, XYZ Point)
      {
        return true;
      }
    }

    private enum Phase
    {
      Step0 = 0,
      Step1 = 1,
      Step2 = 2,
      Step3 = 3,
      Step4 = 4,
      Step5 = 5,
      Step6 = 6,
      Step7 = 7,
      Step8 = 8
    }

    public struct TransformedLabel
    {
      public Autodesk.Revit.DB.Transform Transform;
      public string Label;
    }

    const double defaultTolerance = 0.0001;
    public const string Prefix = "CALVETO";
    static int maxLengthDesc;
    static int maxLayerLength;
    /// <summary>
    /// Feet to millimetres: 2 ft × 304.8 gives 609.6 mm; ft2m and ft3ToM3 convert to metres and
    /// cubic metres the same way.
    /// </summary>
    const double ft2mm = 304.79999999999995;
    const double ft2m = 0.30479999999999996;
    const double ft3ToM3 = 0.02831684659199999;
    const double _THRESHOLD_ = 1e-09;

    public static string LastMessage = "";

    public static List<SingletonHolders.FamilyPlacement> Points = new List<SingletonHolders.FamilyPlacement>();

    /// <summary>
    /// The linear, angular and area tolerances all return the same 1e-9, whatever the unit.
    /// </summary>
    public static double LinearTolerance
    {
      get
      {
        return _THRESHOLD_;
      }
    }

    public static double AngularTolerance
    {
      get
      {
        return _THRESHOLD_;
      }
    }

    public static double AreaTolerance
    {
      get
      {
        return _THRESHOLD_; 
      }
    }
  }
}
