/*
 * Defines Revit external commands that share one calling pattern: Execute stores the
 * ExternalCommandData in a field, calls one worker method of the same partial class, and maps the
 * outcome onto a Revit Result. On failure, msg receives either the m_msg field or the text that
 * GetFullMessage builds from a caught exception. Most commands first refuse to run unless
 * RevitMainApp.ToolSettings.GTPPro() or GTPMax() returns true, and then return strings.restric.
 * Commands that edit the model wrap the worker in a Transaction, or in a TransactionGroup for the
 * two grouped checks, and keep the changes only when the result is Succeeded. Every Execute
 * assigns commandData before calling its worker.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using PelviDex;

namespace SingletonHolders
{
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class PreCheckCommand : IExternalCommand
    {
        /// <summary>
        /// Holds the data Revit passed to the current Execute call; it is assigned at the start of
        /// Execute, before RunPreCheck runs.
        /// </summary>
        ExternalCommandData commandData;
        /// <summary>
        /// A fixed tolerance of 1.0e-7; the first seven command classes here each declare the same
        /// value.
        /// </summary>
        const double _eps = 1.0e-7;
        /// <summary>
        /// Starts as strings.change_success; when the worker returns false, Execute copies whatever
        /// this field holds at that moment into msg.
        /// </summary>
        string m_msg = strings.change_success;
        /// <summary>
        /// Each new command instance starts with its own empty list.
        /// </summary>
        List<Element> elements = new List<Element>();

        /// <summary>
        /// No transaction is opened here, so under TransactionMode.Manual any model change made by
        /// RunPreCheck needs a transaction of its own. There is no GTPPro/GTPMax gate in this
        /// command.
        /// </summary>
        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            commandData = cmdData;
            try
            {
                // A false return is a handled failure reported through m_msg, while an exception
                // is reported through its own message; both end as Failed.
                if (!RunPreCheck())
                {
                    msg = m_msg;
                    return Autodesk.Revit.UI.Result.Failed;
                }
                return Autodesk.Revit.UI.Result.Succeeded;
            }
            catch (System.Exception ex)
            {
                // Catching System.Exception means no error from RunPreCheck escapes to Revit; the
                // exception's text becomes the message Revit reports with Failed.
                msg = ex.GetFullMessage();
                return Autodesk.Revit.UI.Result.Failed;
            }
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ElementCheckCommand2 : IExternalCommand
    {
        ExternalCommandData commandData;
        const double _eps = 1.0e-7;
        string m_msg = strings.change_success;
        List<Element> elements = new List<Element>();

        /// <summary>
        /// The flow is the same as PreCheckCommand, with RunElementCheck as the worker: there is no
        /// gate and no transaction, and a false return or an exception yields Failed.
        /// </summary>
        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            commandData = cmdData;
            try
            {
                if (!RunElementCheck())
                {
                    msg = m_msg;
                    return Autodesk.Revit.UI.Result.Failed;
                }
                return Autodesk.Revit.UI.Result.Succeeded;
            }
            catch (System.Exception ex)
            {
                msg = ex.GetFullMessage();
                return Autodesk.Revit.UI.Result.Failed;
            }
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class GroupedCheckCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        const double _eps = 1.0e-7;
        string m_msg = strings.change_success;
        List<Element> elements = new List<Element>();

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // The nested ifs reject the call only when GTPPro() and GTPMax() both return false.
            // For example, GTPPro() false and GTPMax() true lets the command continue. The gate
            // sits outside any try, so an exception thrown by either check reaches Revit uncaught.
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            // result starts as Succeeded and is lowered to Failed only by a false return from the
            // worker or by an exception. Its final value then decides whether the group is kept or
            // undone.
            Result result = Autodesk.Revit.UI.Result.Succeeded;
            commandData = cmdData;
            // A TransactionGroup lets RunGroupedCheck open and commit several transactions of its
            // own, which the group then keeps or discards together.
            using (TransactionGroup transGroup = new TransactionGroup(commandData.Application.ActiveUIDocument.Document))
            {
                // The group's name is a literal string here, while the other commands fetch theirs
                // through StringLookup.Get.
                TransactionStatus tras = transGroup.Start("Searching problems in one project");
                try
                {
                    if (!RunGroupedCheck())
                    {
                        msg = m_msg;
                        result = Autodesk.Revit.UI.Result.Failed;
                    }
                }
                catch (System.Exception ex)
                {
                    msg = ex.GetFullMessage();
                    result = Autodesk.Revit.UI.Result.Failed;
                }
                // Assimilate merges every transaction committed inside the group into one undo
                // entry. RollBack discards all of them, so a failed check leaves the model as it
                // was before the command started.
                if (result == Autodesk.Revit.UI.Result.Succeeded)
                    transGroup.Assimilate();
                else
                    transGroup.RollBack();
            }
            // The using block has already disposed the group by the time result is returned.
            return result;
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class LicensedCheckCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        const double _eps = 1.0e-7;
        string m_msg = strings.change_success;
        List<Element> elements = new List<Element>();

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // This is the same gate as the nested-if form, written with &&: the command stops only
            // when neither GTPPro() nor GTPMax() returns true.
            if (!RevitMainApp.ToolSettings.GTPPro() && !RevitMainApp.ToolSettings.GTPMax())
            {
                msg = strings.restric;
                return Autodesk.Revit.UI.Result.Failed;
            }
            commandData = cmdData;
            try
            {
                // RunLicensedCheck runs with no transaction opened here, so any edits it makes
                // must be wrapped in transactions of its own.
                if (!RunLicensedCheck())
                {
                    msg = m_msg;
                    return Autodesk.Revit.UI.Result.Failed;
                }
                return Autodesk.Revit.UI.Result.Succeeded;
            }
            catch (System.Exception ex)
            {
                msg = ex.GetFullMessage();
                return Autodesk.Revit.UI.Result.Failed;
            }
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ValidatedCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        const double _eps = 1.0e-7;
        string m_msg = strings.change_success;
        List<Element> elements = new List<Element>();

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // Both checks must return false for strings.restric to be returned; this happens
            // outside the try, unlike in FilteredCheckCommand.
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            commandData = cmdData;
            try
            {
                // A false return copies m_msg into msg; true yields Succeeded with msg left
                // unchanged.
                if (!RunValidation())
                {
                    msg = m_msg;
                    return Autodesk.Revit.UI.Result.Failed;
                }
                return Autodesk.Revit.UI.Result.Succeeded;
            }
            catch (System.Exception ex)
            {
                msg = ex.GetFullMessage();
                return Autodesk.Revit.UI.Result.Failed;
            }
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ModelCheckCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        const double _eps = 1.0e-7;
        string m_msg = strings.change_success;
        List<Element> elements = new List<Element>();

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // The same two-level gate as the other restricted commands; only after it passes is
            // commandData assigned.
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            commandData = cmdData;
            try
            {
                // RunModelCheck runs without any transaction opened by this Execute, and any
                // exception it throws becomes Failed with its message.
                if (!RunModelCheck())
                {
                    msg = m_msg;
                    return Autodesk.Revit.UI.Result.Failed;
                }
                return Autodesk.Revit.UI.Result.Succeeded;
            }
            catch (System.Exception ex)
            {
                msg = ex.GetFullMessage();
                return Autodesk.Revit.UI.Result.Failed;
            }
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class GroupedModelCheckCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        const double _eps = 1.0e-7;
        string m_msg = strings.change_success;
        List<Element> elements = new List<Element>();

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            Result result = Autodesk.Revit.UI.Result.Succeeded;
            commandData = cmdData;
            // This mirrors GroupedCheckCommand: the group spans every transaction that
            // RunGroupedModelCheck commits.
            using (TransactionGroup transGroup = new TransactionGroup(commandData.Application.ActiveUIDocument.Document))
            {
                // Unlike GroupedCheckCommand, the group's name is fetched through
                // StringLookup.Get.
                TransactionStatus tras = transGroup.Start(StringLookup.Get(17493));
                try
                {
                    if (!RunGroupedModelCheck())
                    {
                        msg = m_msg;
                        result = Autodesk.Revit.UI.Result.Failed;
                    }
                }
                catch (System.Exception ex)
                {
                    msg = ex.GetFullMessage();
                    result = Autodesk.Revit.UI.Result.Failed;
                }
                // A successful check merges its inner transactions into a single undo step; a
                // false return or an exception undoes all of them.
                if (result == Autodesk.Revit.UI.Result.Succeeded)
                    transGroup.Assimilate();
                else
                    transGroup.RollBack();
            }
            return result;
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class SingleTransactionCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        string m_msg = strings.change_success;

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            commandData = cmdData;
            Result result = Autodesk.Revit.UI.Result.Succeeded;
            // A single Transaction is started before RunInTransaction runs, so the worker's edits
            // fall inside it. Revit does not allow the worker to start a second Transaction on the
            // same document while this one is open.
            using (Transaction trans = new Transaction(commandData.Application.ActiveUIDocument.Document))
            {
                trans.Start(StringLookup.Get(17757));
                try
                {
                    if (!RunInTransaction())
                    {
                        msg = m_msg;
                        result = Autodesk.Revit.UI.Result.Failed;
                    }
                }
                catch (System.Exception ex)
                {
                    msg = ex.GetFullMessage();
                    result = Autodesk.Revit.UI.Result.Failed;
                }
                // Commit keeps the worker's edits only when it returned true without throwing;
                // otherwise RollBack discards every change made since Start.
                if (result == Autodesk.Revit.UI.Result.Succeeded)
                    trans.Commit();
                else
                    trans.RollBack();
            }
            return result;
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class FilteredCheckCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        string m_msg = strings.change_success;

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // Here the GTPPro/GTPMax gate sits inside the try, so an exception from either check
            // is turned into Failed with its message instead of reaching Revit.
            try
            {
                if (!RevitMainApp.ToolSettings.GTPPro() && !RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
                commandData = cmdData;
                // commandData is assigned just above, inside the same try, so it is set before
                // RunFilteredCheck runs.
                if (!RunFilteredCheck())
                {
                    msg = m_msg;
                    return Autodesk.Revit.UI.Result.Failed;
                }
                return Autodesk.Revit.UI.Result.Succeeded;
            }
            catch (System.Exception ex)
            {
                msg = ex.GetFullMessage();
                return Autodesk.Revit.UI.Result.Failed;
            }
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class GuardedCheckCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        string m_msg = strings.change_success;

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // The gate runs outside the try, but the commandData assignment and RunGuardedCheck
            // run inside it. Only exceptions from those two steps are caught.
            if (!RevitMainApp.ToolSettings.GTPPro() && !RevitMainApp.ToolSettings.GTPMax())
            {
                msg = strings.restric;
                return Autodesk.Revit.UI.Result.Failed;
            }
            try
            {
                commandData = cmdData;
                if (!RunGuardedCheck())
                {
                    msg = m_msg;
                    return Autodesk.Revit.UI.Result.Failed;
                }
                return Autodesk.Revit.UI.Result.Succeeded;
            }
            catch (System.Exception ex)
            {
                msg = ex.GetFullMessage();
                return Autodesk.Revit.UI.Result.Failed;
            }
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ParameterUpdateCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        string m_msg = strings.change_success;

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            commandData = cmdData;
            Result result = Autodesk.Revit.UI.Result.Succeeded;
            // All changes made by UpdateParameters and the following regeneration share this one
            // transaction.
            using (Transaction trans = new Transaction(commandData.Application.ActiveUIDocument.Document))
            {
                trans.Start(StringLookup.Get(22486));
                try
                {
                    if (!UpdateParameters())
                    {
                        msg = m_msg;
                        result = Autodesk.Revit.UI.Result.Failed;
                    }
                    else
                    {
                        // Regenerate runs only after UpdateParameters succeeds and before Commit,
                        // so dependent values are brought up to date while the transaction is
                        // still open. If Regenerate throws, the catch sets Failed and the
                        // transaction is rolled back.
                        commandData.Application.ActiveUIDocument.Document.Regenerate();
                    }
                }
                catch (System.Exception ex)
                {
                    msg = ex.GetFullMessage();
                    result = Autodesk.Revit.UI.Result.Failed;
                }
                if (result == Autodesk.Revit.UI.Result.Succeeded)
                    trans.Commit();
                else
                    trans.RollBack();
            }
            return result;
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ParameterSyncCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        string m_msg = strings.change_success;

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            commandData = cmdData;
            Result result = Autodesk.Revit.UI.Result.Succeeded;
            using (Transaction trans = new Transaction(commandData.Application.ActiveUIDocument.Document))
            {
                trans.Start(StringLookup.Get(23245));
                try
                {
                    // A false return sets Failed and m_msg, but execution still continues to the
                    // Regenerate call below.
                    if (!SyncParameters())
                    {
                        msg = m_msg;
                        result = Autodesk.Revit.UI.Result.Failed;
                    }
                    // Regenerate runs whether SyncParameters returned true or false. On false,
                    // result is already Failed, so the regenerated state is rolled back together
                    // with the edits.
                    commandData.Application.ActiveUIDocument.Document.Regenerate();
                }
                catch (System.Exception ex)
                {
                    msg = ex.GetFullMessage();
                    result = Autodesk.Revit.UI.Result.Failed;
                }
                if (result == Autodesk.Revit.UI.Result.Succeeded)
                    trans.Commit();
                else
                    trans.RollBack();
            }
            return result;
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ElementCleanupCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        string m_msg = strings.change_success;

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            commandData = cmdData;
            Result result = Autodesk.Revit.UI.Result.Succeeded;
            using (Transaction trans = new Transaction(commandData.Application.ActiveUIDocument.Document))
            {
                trans.Start(StringLookup.Get(23630));
                try
                {
                    // The document is regenerated before CleanupElements only when
                    // SelectionHelpers.HasToposurfaces reports true for it; otherwise this first
                    // regeneration is skipped.
                    if (SelectionHelpers.HasToposurfaces(commandData.Application.ActiveUIDocument.Document))
                    {
                        commandData.Application.ActiveUIDocument.Document.Regenerate();
                    }
                    // No return value from CleanupElements is tested, so only an exception from it
                    // or from a Regenerate call makes the result Failed and rolls the cleanup
                    // back.
                    CleanupElements();
                    // This second regeneration brings the document up to date after the cleanup
                    // and before Commit.
                    commandData.Application.ActiveUIDocument.Document.Regenerate();
                }
                catch (System.Exception ex)
                {
                    msg = ex.GetFullMessage();
                    result = Autodesk.Revit.UI.Result.Failed;
                }
                if (result == Autodesk.Revit.UI.Result.Succeeded)
                    trans.Commit();
                else
                    trans.RollBack();
            }
            return result;
        }

        /// <summary>
        /// Pairs a Revit Parameter with a string label. Because it is a struct, assigning or
        /// passing it copies both fields, so changing a copy's fields leaves the original entry
        /// unchanged.
        /// </summary>
        internal struct ParameterEntry
        {
            public Parameter TargetParameter;
            public string Label2;

            /// <summary>
            /// Both fields are stored exactly as given, with no checks, so a null parameter or
            /// label is kept as null.
            /// </summary>
            public ParameterEntry(Parameter parameter, string label)
            {
                Label2 = label;
                TargetParameter = parameter;
            }
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ForwardingCommand : IExternalCommand
    {
        ExternalCommandData commandData;

        /// <summary>
        /// There is no gate and no transaction. Forward runs directly, and the command reports
        /// Succeeded whenever Forward returns without throwing.
        /// </summary>
        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            try
            {
                commandData = cmdData;
                Forward();
                return Autodesk.Revit.UI.Result.Succeeded;
            }
            catch (System.Exception ex)
            {
                msg = ex.GetFullMessage();
                return Autodesk.Revit.UI.Result.Failed;
            }
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ValueApplyCommand : IExternalCommand
    {
        ExternalCommandData commandData;

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            commandData = cmdData;
            Result result = Autodesk.Revit.UI.Result.Succeeded;
            // Everything ApplyValues does to the document happens inside this transaction, which
            // is committed only when no exception occurs.
            using (Transaction trans = new Transaction(commandData.Application.ActiveUIDocument.Document))
            {
                trans.Start(StringLookup.Get(24645));
                try
                {
                    commandData = cmdData;
                    ApplyValues();
                    // Reaching this line means ApplyValues returned without throwing, which is the
                    // only success test in this command.
                    result = Autodesk.Revit.UI.Result.Succeeded;
                }
                catch (System.Exception ex)
                {
                    msg = ex.GetFullMessage();
                    result = Autodesk.Revit.UI.Result.Failed;
                }
                if (result == Autodesk.Revit.UI.Result.Succeeded)
                    trans.Commit();
                else
                    trans.RollBack();
            }
            return result;
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ExportCommand2 : IExternalCommand
    {
        /// <summary>
        /// Because the field is public and static, one value is shared by every instance and by
        /// other code, rather than held per command run.
        /// </summary>
        public static string LastExportPath;
        ExternalCommandData commandData;

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            commandData = cmdData;
            Result result = Autodesk.Revit.UI.Result.Succeeded;
            using (Transaction trans = new Transaction(commandData.Application.ActiveUIDocument.Document))
            {
                trans.Start(StringLookup.Get(25913));
                try
                {
                    commandData = cmdData;
                    // Export receives the active UIDocument directly. Any edits it makes fall
                    // inside the transaction started above and are committed only if it returns
                    // without throwing.
                    Export(commandData.Application.ActiveUIDocument);
                    result = Autodesk.Revit.UI.Result.Succeeded;
                }
                catch (System.Exception ex)
                {
                    msg = ex.GetFullMessage();
                    result = Autodesk.Revit.UI.Result.Failed;
                }
                if (result == Autodesk.Revit.UI.Result.Succeeded)
                    trans.Commit();
                else
                    trans.RollBack();
            }
            return result;
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ShowWindowCommand : IExternalCommand
    {
        /// <summary>
        /// Public and static, so a single value is shared by every instance and is visible to other
        /// code.
        /// </summary>
        public static string LastFilePath;
        ExternalCommandData commandData;

        /// <summary>
        /// No gate and no transaction are used here; the command only reads a setting and calls
        /// ShowWindow.
        /// </summary>
        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            try
            {
                commandData = cmdData;
                UIDocument uiDoc = commandData.Application.ActiveUIDocument;
                // SettingsStore.GetValue is given two keys from StringLookup.Get and an empty
                // string as its third argument. The string it returns is converted by
                // StaticHolder033.FromText and passed to ShowWindow together with IntPtr.Zero.
                string settingValue = SettingsStore.GetValue(StringLookup.Get(26220), StringLookup.Get(1397), "");
                ShowWindow(uiDoc, StaticHolder033.FromText(settingValue), IntPtr.Zero);
                return Autodesk.Revit.UI.Result.Succeeded;
            }
            catch (System.Exception ex)
            {
                msg = ex.GetFullMessage();
                return Autodesk.Revit.UI.Result.Failed;
            }
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ParameterSortCommand : IExternalCommand
    {
        /// <summary>
        /// Public and static, so a single value is shared by every instance rather than held per
        /// run.
        /// </summary>
        public static string LastSortKey;
        ExternalCommandData commandData;

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            commandData = cmdData;
            Result result = Autodesk.Revit.UI.Result.Succeeded;
            using (Transaction trans = new Transaction(commandData.Application.ActiveUIDocument.Document))
            {
                trans.Start(StringLookup.Get(26413));
                try
                {
                    // As in ElementCleanupCommand, the document is regenerated before the main
                    // work only when HasToposurfaces reports true for it.
                    if (SelectionHelpers.HasToposurfaces(commandData.Application.ActiveUIDocument.Document))
                    {
                        commandData.Application.ActiveUIDocument.Document.Regenerate();
                    }
                    // The count returned by SortParameters does not affect result; only an
                    // exception from it leads to Failed and a rollback.
                    int sortedCount = SortParameters(commandData.Application.ActiveUIDocument);
                }
                catch (System.Exception ex)
                {
                    msg = ex.GetFullMessage();
                    result = Autodesk.Revit.UI.Result.Failed;
                }
                if (result == Autodesk.Revit.UI.Result.Succeeded)
                    trans.Commit();
                else
                    trans.RollBack();
            }
            return result;
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    public sealed partial class ParameterCheckCommand : IExternalCommand
    {
        ExternalCommandData commandData;
        string m_msg = strings.change_success;

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            if (!RevitMainApp.ToolSettings.GTPPro())
                if (!RevitMainApp.ToolSettings.GTPMax())
                {
                    msg = strings.restric;
                    return Autodesk.Revit.UI.Result.Failed;
                }
            commandData = cmdData;
            Result result = Autodesk.Revit.UI.Result.Succeeded;
            using (Transaction trans = new Transaction(commandData.Application.ActiveUIDocument.Document))
            {
                trans.Start(StringLookup.Get(27506));
                try
                {
                    commandData = cmdData;
                    // A false return from CheckParameters sets Failed, copies m_msg into msg, and
                    // rolls back every change made inside the transaction; a true return commits
                    // those changes.
                    if (!CheckParameters())
                    {
                        msg = m_msg;
                        result = Autodesk.Revit.UI.Result.Failed;
                    }
                }
                catch (System.Exception ex)
                {
                    msg = ex.GetFullMessage();
                    result = Autodesk.Revit.UI.Result.Failed;
                }
                if (result == Autodesk.Revit.UI.Result.Succeeded)
                    trans.Commit();
                else
                    trans.RollBack();
            }
            // result is Succeeded only when the gate passed, CheckParameters returned true, and
            // nothing threw.
            return result;
        }
    }
}
