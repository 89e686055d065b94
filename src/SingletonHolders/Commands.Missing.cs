using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Microsoft.Win32;

namespace SingletonHolders
{
    // The work methods of the single-file commands and of RevitInformationCommands.cs: their work is not in the code (README).
    // The gated commands never reach theirs: the licence refuses first.
    public sealed partial class AlwaysRunCommand { private void cyl() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class CollectElementsCommand { private bool czl() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class CollectElementsPassCommand { private bool czp() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ConfirmedRunCommand { private bool cxf() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ElementCheckCommand { private bool dbd() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ElementUpdateCommand { private bool dba() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class GroupedCommand { private bool dbk() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class GroupedRunCommand { private bool dbu() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class RefreshCommand { private void cxm() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class RunNamedCheckCommand { private bool cxc() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class RunValidationCommand { private bool cwy() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class SilentCheckCommand { private bool cxj() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ToleranceElementCommand { private bool dar() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ToleranceMarkCommand { private bool dax() => throw new NotImplementedException("its work is not in the code"); }
    internal sealed partial class SelectionHelpers { public static string dkz(Document document, object element, string value) => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class PreCheckCommand { private bool RunPreCheck() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ElementCheckCommand2 { private bool RunElementCheck() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class GroupedCheckCommand { private bool RunGroupedCheck() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class LicensedCheckCommand { private bool RunLicensedCheck() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ValidatedCommand { private bool RunValidation() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ModelCheckCommand { private bool RunModelCheck() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class GroupedModelCheckCommand { private bool RunGroupedModelCheck() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class SingleTransactionCommand { private bool RunInTransaction() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class FilteredCheckCommand { private bool RunFilteredCheck() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class GuardedCheckCommand { private bool RunGuardedCheck() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ParameterUpdateCommand { private bool UpdateParameters() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ParameterSyncCommand { private bool SyncParameters() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ElementCleanupCommand { private void CleanupElements() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ForwardingCommand { private void Forward() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ValueApplyCommand { private void ApplyValues() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ExportCommand2 { private void Export(UIDocument document) => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ShowWindowCommand { private void ShowWindow(UIDocument document, object setting, IntPtr owner) => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ParameterSortCommand { private int SortParameters(UIDocument document) => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ParameterCheckCommand { private bool CheckParameters() => throw new NotImplementedException("its work is not in the code"); }

    /// <summary>What ShowWindowCommand makes of its setting's text: its work is not in the code.</summary>
    internal static class StaticHolder033 { public static object FromText(string text) => throw new NotImplementedException("its work is not in the code"); }

    /// <summary>A value of the registry, read by the key's full name (from its root), or the default where it is missing.</summary>
    internal static class SettingsStore { public static string GetValue(string keyName, string valueName, string defaultValue) => (string)Registry.GetValue(keyName, valueName, defaultValue); }

    internal static class ExceptionMessages
    {
        /// <summary>The exception's message and those of its inner exceptions, one a line.</summary>
        public static string GetFullMessage(this Exception exception) => exception.InnerException == null ? exception.Message : exception.Message + Environment.NewLine + exception.InnerException.GetFullMessage();
    }
}
