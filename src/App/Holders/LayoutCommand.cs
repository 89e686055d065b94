/*
 * Runs a Revit external command that refuses to start unless one of the two license checks on
 * ToolSettings passes. It then wraps CreateFromElements in a single manual transaction on the
 * active document. The transaction is committed only when that call returns true without throwing;
 * a false return or any exception rolls back every change made inside it.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using PelviDex;

namespace App.Holders
{
  [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
  [Autodesk.Revit.Attributes.RegenerationAttribute(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
  public sealed partial class LayoutCommand : IExternalCommand
  {

    private ExternalCommandData commandData;
    /// <summary>
    /// Reported to Revit through msg when CreateFromElements returns false.
    /// </summary>
    private string message = "Failed";

    public Autodesk.Revit.UI.Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
    {
      if (!RevitMainApp.ToolSettings.GTPPro() && !RevitMainApp.ToolSettings.GTPMax())
      {
        msg = "ERROR - CALVETO is not licensed for GTS";
        return Autodesk.Revit.UI.Result.Failed;
      }
      this.commandData = cmdData;
      Autodesk.Revit.UI.Result result = Autodesk.Revit.UI.Result.Succeeded;
      using (Transaction tr = new Transaction(this.commandData.Application.ActiveUIDocument.Document))
      {
        tr.Start("GTS create from elements");
        try
        {
          this.commandData = cmdData;
            
          if (CreateFromElements() == false)
          {
            msg = this.message;
            result = Autodesk.Revit.UI.Result.Failed;
          }
        }
        catch (Exception ex)
        {
          // The full exception text, stack trace included, becomes Revit's failure message.
          msg = ex.ToString();
          result = Autodesk.Revit.UI.Result.Failed;
        }
        if (result == Autodesk.Revit.UI.Result.Succeeded)
        {
          tr.Commit();          
        }
        else
        {
          tr.RollBack();
        }
      }
      return result;
    }
  }
}
