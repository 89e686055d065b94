/*
 * Supports a Revit add-in with a generic value pair, static start-up hooks, per-document state
 * holders and a set of external commands. User-visible text comes from StringLookup.cvi by integer
 * index. The first use of StringLookup runs its static constructor, which reads an embedded
 * manifest resource through ResourceCache.cvw, so that resource must be present before any text is
 * fetched. Most commands follow one path: store the ExternalCommandData, optionally gate on
 * RevitMainApp.ToolSettings checks, run a partial-class helper inside a Transaction or
 * TransactionGroup, then commit on success or roll back on failure. Exceptions are reported to
 * Revit through the ref message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using PelviDex;
using PelviDex.Utils;

namespace SingletonHolders
{
    /// <summary>
    /// Immutable pair of two values with value equality, so two pairs holding equal members compare
    /// equal and hash alike, which makes it usable as a dictionary or set key.
    /// </summary>
    internal sealed class Pair<T0, T1>
    {
        [DebuggerHidden]
        public Pair(T0 e, T1 p)
        {
            // Both members are fixed at construction; there are no setters, so a pair's hash
            // cannot change while it sits in a hashed collection.
            this.element = e;
            this.type = p;
        }

        public T0 Element
        {
            get
            {
                return this.element;
            }
        }

        public T1 Type
        {
            get
            {
                return this.type;
            }
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // The as cast yields null both for a null argument and for any object that is not this
            // exact closed generic type, and both cases fall through to false.
            Pair<T0, T1> other = value as Pair<T0, T1>;
            bool result;
            if (other != null)
            {
                // The default comparers treat two null members as equal and use IEquatable where
                // the member type provides it; the second member is compared only when the first
                // already matches.
                if (EqualityComparer<T0>.Default.Equals(this.element, other.element))
                {
                    result = EqualityComparer<T1>.Default.Equals(this.type, other.type);
                    return result;
                }
            }
            // Reached when the argument is not a pair of the same type or when the first members
            // differ.
            result = false;
            return result;
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Combines the member hashes by multiplying and adding around a fixed seed, using the
            // same default comparers as Equals. Pairs that are equal under Equals therefore always
            // produce the same hash code.
            return (unchecked(-1057776539 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(this.element)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(this.type);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            // A null provider makes string.Format fall back to the current culture for any
            // culture-sensitive formatting.
            IFormatProvider provider = null;
            // The format text comes from the string table at index 1 and receives the two member
            // strings as its arguments.
            string format = StringLookup.cvi(1);
            // Null members become null arguments, which string.Format renders as empty text rather
            // than throwing.
            object[] args = new object[]
            {
                this.element == null ? null : this.element.ToString(),
                this.type == null ? null : this.type.ToString()
            };
            return string.Format(provider, format, args);
        }

        /// <summary>
        /// Hidden from debugger views so that only the Element and Type properties show up when the
        /// pair is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 element;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 type;
    }

    /// <summary>
    /// Attribute whose constructor takes a string but does not store it, so applying it attaches no
    /// readable data.
    /// </summary>
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }

    internal sealed partial class AssemblyLoader
    {
        private static readonly Assembly loadedAssembly;

        /// <summary>
        /// Runs once, the first time the type is touched. Both resolve handlers are attached before
        /// Assembly.Load runs, so a load that needs help locating an assembly or resource can reach
        /// cqy and cqw.
        /// </summary>
        static AssemblyLoader()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(cqy);
            AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(cqw);
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // The name passed to Assembly.Load is derived from the executing assembly by cqx.
            string name = cqx(executingAssembly);
            // The loaded assembly is cached in a static readonly field, so this load happens at
            // most once per AppDomain.
            loadedAssembly = Assembly.Load(name);
        }

        public AssemblyLoader()
        {
        }
    }

    /// <summary>
    /// Holds lists and maps of parameter, group, view and sheet names for one document, plus a
    /// typed data store built from two looked-up strings.
    /// </summary>
    public sealed class StorageContext
    {
        private const string StorageParamName = "GTPS_Storage_Param";

        private const string StorageGroupName = "GTPS_Group";

        /// <summary>
        /// Field initializers run before the constructor body, so the store and both of its lookup
        /// strings exist before any collection below is created.
        /// </summary>
        private ElementDataStore<VALRELIO_DataStorage> storage = new ElementDataStore<VALRELIO_DataStorage>(StringLookup.cvi(183), StringLookup.cvi(220));

        public StorageContext(Document document)
        {
            // Assigned to a static field, so every StorageContext shares it, and constructing a
            // context for a different document replaces the element that earlier instances see.
            documentElement = document.ProjectInformation;
            // Every collection starts empty and non-null, so callers can add to them right away
            // without null checks.
            paramCounts = new Dictionary<string, int>();
            groupMembers = new Dictionary<string, List<string>>();
            groupLabels = new Dictionary<string, string>();
            paramGroups = new Dictionary<string, List<string>>();
            paramLabels = new Dictionary<string, string>();
            paramNames = new List<string>();
            paramValues = new List<string>();
            groupNames = new List<string>();
            groupValues = new List<string>();
            viewNames = new List<string>();
            sheetNames = new List<string>();
            extraNames = new List<string>();
        }

        /// <summary>
        /// The static key strings are filled from the string table in textual order the first time
        /// the class is used, and each call runs through StringLookup.
        /// </summary>
        public static string ParamTypeKey = StringLookup.cvi(241);

        public static string ParamUnitKey = StringLookup.cvi(262);

        public static string ParamIdKey = StringLookup.cvi(287);

        public static string ParamGroupKey = StringLookup.cvi(308);

        public static string ParamValueKey = StringLookup.cvi(331);

        public static string ParamFormatKey = StringLookup.cvi(352);

        public static string GroupNameKey = StringLookup.cvi(385);

        public static string GroupIdKey = StringLookup.cvi(406);

        public static string GroupTypeKey = StringLookup.cvi(431);

        public static string GroupLabelKey = StringLookup.cvi(464);

        public static string ViewNameKey = StringLookup.cvi(497);

        public static string ViewIdKey = StringLookup.cvi(522);

        public static string SheetNameKey = StringLookup.cvi(547);

        public static string SheetIdKey = StringLookup.cvi(576);

        public static string FamilyNameKey = StringLookup.cvi(601);

        public static string FamilyIdKey = StringLookup.cvi(630);

        public static string SchemaKey = StringLookup.cvi(665);

        public static string VersionKey = StringLookup.cvi(692);

        private string projectTag;

        public List<string> paramNames;

        public List<string> paramValues;

        public List<string> groupNames;

        public List<string> groupValues;

        public List<string> viewNames;

        public List<string> sheetNames;

        public List<string> extraNames;

        public Dictionary<string, List<string>> groupMembers;

        public Dictionary<string, string> groupLabels;

        public Dictionary<string, List<string>> paramGroups;

        public Dictionary<string, string> paramLabels;

        public Dictionary<string, int> paramCounts;

        private VALRELIO_DataStorage dataStorage;

        /// <summary>
        /// Static and public, so it is shared across instances and holds whatever the most recent
        /// constructor assigned.
        /// </summary>
        public static Element documentElement;

        public string ProjectTag
        {
            get
            {
                return this.projectTag;
            }
            set
            {
                this.projectTag = value;
            }
        }
    }

    public sealed partial class RibbonIcons
    {
        private static readonly BitmapSource icon;

        /// <summary>
        /// Reads the icon once per AppDomain with csv, using the executing assembly and a looked-up
        /// resource name.
        /// </summary>
        static RibbonIcons()
        {
            icon = csv(Assembly.GetExecutingAssembly(), StringLookup.cvi(725));
        }

        public RibbonIcons()
        {
        }
    }

    /// <summary>
    /// Mutable per-document state for the add-in, holding descriptive text, flags, a mode number
    /// and three item lists tied to one Revit document.
    /// </summary>
    public sealed class ProjectContext
    {
        private int mode;

        /// <summary>
        /// Captured from the calling thread's culture when the instance is created; later culture
        /// changes on the thread do not update it.
        /// </summary>
        public CultureInfo culture = CultureInfo.CurrentCulture;

        public string statusText;

        private bool isActive;

        private string normalizedName;

        private string normalizedLabel;

        private string normalizedPath;

        /// <summary>
        /// Initialized from the string table before the constructor body runs.
        /// </summary>
        private string templateText = StringLookup.cvi(1502);

        /// <summary>
        /// Created eagerly by a field initializer, so it is never null after construction.
        /// </summary>
        private DRADATOR.AutoMapItemCollection autoMapItems = new DRADATOR.AutoMapItemCollection();

        private string description;

        private string category;

        private string comment;

        private string source;

        private string tag;

        public List<DevicePoint> familyItems;

        public List<PointRecord> elementItems;

        public Document document;

        public List<MepSystem> brItems;

        public LevelKind unitMode;

        public bool IsReady;

        public bool IsValid;

        public bool IsEnabled;

        public ProjectContext(Document document)
        {
            this.document = document;
            familyItems = new List<DevicePoint>();
            elementItems = new List<PointRecord>();
            brItems = new List<MepSystem>();
            // Text fields start as empty strings rather than null, so the trimming getters below
            // have a value to trim on first read.
            tag = "";
            source = "";
            normalizedName = "";
            normalizedLabel = "";
            normalizedPath = "";
            description = "";
            category = "";
            comment = "";
            // All three flags start false, and the status text starts from a looked-up string.
            IsReady = false;
            // Defaults are LevelKind.Primary for the unit mode and 1 for the mode number.
            unitMode = LevelKind.Primary;
            mode = 1;
            statusText = StringLookup.cvi(1543);
            IsValid = false;
            IsEnabled = false;
        }

        public int Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                this.isActive = value;
            }
        }

        /// <summary>
        /// The getter trims on every read while the setter stores the raw value, so assigning "  A1
        /// " stores it unchanged but reads back as "A1".
        /// </summary>
        public string NormalizedName
        {
            get
            {
                return this.normalizedName.Trim();
            }
            set
            {
                this.normalizedName = value;
            }
        }

        /// <summary>
        /// Same read-time trimming as NormalizedName; the stored text keeps its surrounding
        /// whitespace.
        /// </summary>
        public string NormalizedLabel
        {
            get
            {
                return this.normalizedLabel.Trim();
            }
            set
            {
                this.normalizedLabel = value;
            }
        }

        /// <summary>
        /// Same read-time trimming as NormalizedName.
        /// </summary>
        public string NormalizedPath
        {
            get
            {
                return this.normalizedPath.Trim();
            }
            set
            {
                this.normalizedPath = value;
            }
        }

        /// <summary>
        /// Unlike the Normalized properties, this and the following text properties return their
        /// stored value without trimming.
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        public string Category
        {
            get
            {
                return this.category;
            }
            set
            {
                this.category = value;
            }
        }

        public string Comment
        {
            get
            {
                return this.comment;
            }
            set
            {
                this.comment = value;
            }
        }

        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }

        public string Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }
    }

    public sealed class Flags
    {
        /// <summary>
        /// Process-wide static switch shared by all code in the AppDomain; it starts false.
        /// </summary>
        public static bool Enabled;

        public Flags()
        {
        }
    }

    public sealed partial class EventHooks
    {
        public EventHooks()
        {
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed class StartupCommand : IExternalCommand
    {
        public static string CommandTag;

        public StartupCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            Result result = Result.Succeeded;
            // Ribbon states are applied and the change handler is subscribed only when dut returns
            // true. The command reports Succeeded in either case.
            if (RevitMainApp.ToolSettings.dut())
            {
                RevitMainApp.ApplyRibbonStates();
                // After this subscription, each Changed event on the tool settings calls
                // EventHooks.OnRevitEvent.
                RevitMainApp.ToolSettings.Changed += new EventHandler(EventHooks.OnRevitEvent);
            }
            return result;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed class InitCommand : IExternalCommand
    {
        public static string CommandLabel;

        public InitCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            Result result;
            try
            {
                // Calls the same handler that StartupCommand subscribes to, but directly, with a
                // null sender and null event arguments.
                EventHooks.OnRevitEvent(null, null);
                result = Result.Succeeded;
            }
            catch (Exception ex)
            {
                // The full exception text, including its stack trace, is returned to Revit as the
                // failure message.
                msg = ex.ToString();
                result = Result.Failed;
            }
            return result;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed class LoadFamilyCommand : IExternalCommand
    {
        public static string FamilyTag;

        public LoadFamilyCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            Result result;
            try
            {
                el el = new el();
                Document document = cmdData.Application.ActiveUIDocument.Document;
                // The family lookup runs inside a transaction on the active document, which is
                // committed whether or not a family is found.
                using (Transaction transaction = new Transaction(document))
                {
                    TransactionStatus transactionStatus = transaction.Start(StringLookup.cvi(1397));
                    // dlh may return null, in which case gdh is left at its default value.
                    Family family2 = SelectionHelpers.dlh(document);
                    if (family2 != null)
                    {
                        // Only assigned when a family was found.
                        el.gdh = SelectionHelpers.dlq(family2);
                    }
                    TransactionStatus dxf = transaction.Commit();
                }
                // Called after the transaction has been disposed, so nothing done during this call
                // is part of that transaction.
                DialogResult dialogResult = el.ShowDialog();
                result = Result.Succeeded;
            }
            catch (Exception ex)
            {
                msg = ex.ToString();
                result = Result.Failed;
            }
            return result;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed partial class SetupCommand : IExternalCommand
    {
        public SetupCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            try
            {
                // RunSetup takes no arguments, so the command data has to be stored on the
                // instance before it is called.
                commandData = cmdData;
                RunSetup();
                return Result.Succeeded;
            }
            catch (Exception ex)
            {
                msg = ex.ToString();
                return Result.Failed;
            }
        }

        private ExternalCommandData commandData;
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed partial class LoadCommand : IExternalCommand
    {
        private ExternalCommandData commandData;

        public LoadCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            try
            {
                // Same pattern as SetupCommand: store the data, then call the parameterless
                // RunLoad, and turn any exception into Failed.
                commandData = cmdData;
                RunLoad();
                return Result.Succeeded;
            }
            catch (Exception ex)
            {
                msg = ex.ToString();
                return Result.Failed;
            }
        }
    }

    internal sealed partial class StringLookup
    {
        /// <summary>
        /// The null check is true on first run because static readonly fields start null, so the
        /// resource is read exactly once.
        /// </summary>
        static StringLookup()
        {
            if (resourceBytes == null)
            {
                // The manifest resource name is kept as Base64 text and decoded as UTF-8 before
                // the lookup.
                string @string = Encoding.UTF8.GetString(Convert.FromBase64String("R1RQX1Jldml0XzIwMTUk"));
                // GetManifestResourceStream returns null when no resource has that name, and the
                // result is passed on to cvw unchanged.
                Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@string);
                resourceBytes = ResourceCache.cvw(97L, manifestResourceStream);
            }
        }

        public StringLookup()
        {
        }

        internal static readonly byte[] resourceBytes;
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed partial class PurgeCommand : IExternalCommand
    {
        private ExternalCommandData commandData;

        public PurgeCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            try
            {
                // Same store-then-run pattern, with RunPurge.
                commandData = cmdData;
                RunPurge();
                return Result.Succeeded;
            }
            catch (Exception ex)
            {
                msg = ex.ToString();
                return Result.Failed;
            }
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed class SettingsCommand : IExternalCommand
    {
        public static string DialogTag;

        public SettingsCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            try
            {
                // The dialog gets the shared tool settings object. Whatever the user picks, the
                // command reports Succeeded, and the DialogResult is not used.
                DialogResult dialogResult = (new AboutForm(){Settings = RevitMainApp.ToolSettings}).ShowDialog();
                return Result.Succeeded;
            }
            catch (Exception ex)
            {
                msg = ex.ToString();
                return Result.Failed;
            }
        }
    }

    /// <summary>
    /// Read-only transaction mode, because this command only starts an external process and does
    /// not change the document.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.ReadOnly)]
    public sealed class HelpCommand : IExternalCommand
    {
        public static string HelpTag;

        public HelpCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            try
            {
                // Process.Start hands the looked-up string to the operating system shell, which
                // opens it with its registered handler.
                System.Diagnostics.Process.Start(StringLookup.cvi(1658));
                return Result.Succeeded;
            }
            catch (Exception ex)
            {
                msg = ex.ToString();
                return Result.Failed;
            }
        }
    }

    internal sealed partial class ResourceCache
    {
        private static readonly object syncRoot;

        private static readonly int maxValue;

        private static readonly int minValue;

        private static readonly MemoryStream inputStream;

        private static readonly MemoryStream outputStream;

        private static readonly byte currentByte;

        /// <summary>
        /// Both streams are first set to null and then replaced with empty MemoryStreams, so they
        /// are non-null once the constructor finishes; syncRoot is an object available for locking.
        /// </summary>
        static ResourceCache()
        {
            inputStream = null;
            outputStream = null;
            maxValue = int.MaxValue;
            minValue = int.MinValue;
            inputStream = new MemoryStream(0);
            outputStream = new MemoryStream(0);
            syncRoot = new object();
        }

        public ResourceCache()
        {
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed partial class ValidateAndLoadCommand : IExternalCommand
    {
        private ExternalCommandData commandData;

        /// <summary>
        /// The same looked-up text is reported whenever a helper returns false without throwing.
        /// </summary>
        private string failureMessage = StringLookup.cvi(3005);

        public ValidateAndLoadCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // Fails before any transaction is opened unless duo or duq returns true, so a settings
            // check that rejects the run leaves the document untouched.
            if (!RevitMainApp.ToolSettings.duo() && !RevitMainApp.ToolSettings.duq())
            {
                msg = StringLookup.cvi(1711);
                return Result.Failed;
            }
            Result result = Result.Succeeded;
            commandData = cmdData;
            // Everything the helpers do runs inside this single transaction, so it succeeds or is
            // undone as one unit.
            using (Transaction transaction = new Transaction(commandData.Application.ActiveUIDocument.Document))
            {
                transaction.Start(StringLookup.cvi(1766));
                try
                {
                    string title = StringLookup.cvi(1797);
                    string message = StringLookup.cvi(1886);
                    List<string> options = new List<string>();
                    options.Add(StringLookup.cvi(1921));
                    options.Add(StringLookup.cvi(1940));
                    // The returned index selects the branch: 0 runs cwb, 1 runs cwa, and any other
                    // value leaves result Succeeded, so the transaction is committed without
                    // running either helper.
                    int choice = ds.fbv(title, message, options);
                    if (choice == 0)
                    {
                        if (!cwb())
                        {
                            msg = this.failureMessage;
                            result = Result.Failed;
                        }
                        else
                        {
                            // The command is marked for manual regeneration, so the document is
                            // regenerated explicitly after a successful cwb and before the commit.
                            commandData.Application.ActiveUIDocument.Document.Regenerate();
                        }
                    }
                    else if (choice == 1 && !cwa())
                    {
                        msg = this.failureMessage;
                        result = Result.Failed;
                    }
                }
                catch (Exception ex)
                {
                    msg = ex.ToString();
                    result = Result.Failed;
                }
                // Commits only on success. On a false return or an exception the rollback discards
                // every change made inside the transaction.
                if (result == Result.Succeeded)
                {
                    TransactionStatus olr = transaction.Commit();
                }
                else
                {
                    TransactionStatus old = transaction.RollBack();
                }
            }
            return result;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed partial class TransactionGroupCommand : IExternalCommand
    {
        private ExternalCommandData commandData;

        private string failureMessage = StringLookup.cvi(3005);

        public TransactionGroupCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // Same duo/duq gate as ValidateAndLoadCommand, returning before the group is started.
            if (!RevitMainApp.ToolSettings.duo() && !RevitMainApp.ToolSettings.duq())
            {
                msg = StringLookup.cvi(1711);
                return Result.Failed;
            }
            Result result = Result.Succeeded;
            commandData = cmdData;
            using (TransactionGroup transactionGroup = new TransactionGroup(commandData.Application.ActiveUIDocument.Document))
            {
                // A transaction group with an empty name collects the transactions cwf opens so
                // they can be kept or discarded together.
                TransactionStatus transactionStatus = transactionGroup.Start("");
                try
                {
                    if (!cwf())
                    {
                        msg = this.failureMessage;
                        result = Result.Failed;
                    }
                }
                catch (Exception ex)
                {
                    msg = ex.ToString();
                    result = Result.Failed;
                }
                // Assimilate merges the group's committed transactions into a single undo entry;
                // RollBack undoes all of them.
                TransactionStatus transactionStatus2 = result == Result.Succeeded ? transactionGroup.Assimilate() : transactionGroup.RollBack();
            }
            return result;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed partial class GroupedOperationCommand : IExternalCommand
    {
        private ExternalCommandData commandData;

        private string failureMessage = StringLookup.cvi(3005);

        public GroupedOperationCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // Same gate and group pattern as TransactionGroupCommand, with cwi as the helper.
            if (!RevitMainApp.ToolSettings.duo() && !RevitMainApp.ToolSettings.duq())
            {
                msg = StringLookup.cvi(1711);
                return Result.Failed;
            }
            Result result = Result.Succeeded;
            commandData = cmdData;
            using (TransactionGroup transactionGroup = new TransactionGroup(commandData.Application.ActiveUIDocument.Document))
            {
                TransactionStatus transactionStatus = transactionGroup.Start("");
                try
                {
                    if (!cwi())
                    {
                        msg = this.failureMessage;
                        result = Result.Failed;
                    }
                }
                catch (Exception ex)
                {
                    msg = ex.ToString();
                    result = Result.Failed;
                }
                TransactionStatus transactionStatus2 = result == Result.Succeeded ? transactionGroup.Assimilate() : transactionGroup.RollBack();
            }
            return result;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed partial class ConditionalDialogCommand : IExternalCommand
    {
        private ExternalCommandData commandData;

        private string failureMessage = StringLookup.cvi(3005);

        public ConditionalDialogCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            Result result = Result.Succeeded;
            commandData = cmdData;
            Document document = commandData.Application.ActiveUIDocument.Document;
            // Works only in family documents; in a project document it shows a message and returns
            // Succeeded without opening a transaction.
            if (!document.IsFamilyDocument)
            {
                DialogResult dialogResult = MessageBox.Show(StringLookup.cvi(4784));
            }
            else
            {
                using (Transaction transaction = new Transaction(document))
                {
                    TransactionStatus transactionStatus = transaction.Start(StringLookup.cvi(4934));
                    try
                    {
                        if (!cwl())
                        {
                            msg = this.failureMessage;
                            result = Result.Failed;
                        }
                        else
                        {
                            // The confirmation message is shown while the transaction is still
                            // open, before the commit below.
                            DialogResult dialogResult2 = MessageBox.Show(StringLookup.cvi(4971));
                        }
                    }
                    catch (Exception ex)
                    {
                        msg = ex.ToString();
                        result = Result.Failed;
                    }
                    // Commits when cwl succeeded and rolls back on a false return or an exception.
                    TransactionStatus olr = result == Result.Succeeded ? transaction.Commit() : transaction.RollBack();
                }
            }
            return result;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed partial class ConditionalCheckCommand : IExternalCommand
    {
        private ExternalCommandData commandData;

        private string failureMessage = StringLookup.cvi(3005);

        public ConditionalCheckCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            Result result = Result.Succeeded;
            commandData = cmdData;
            Document document = commandData.Application.ActiveUIDocument.Document;
            // Same family-document check as ConditionalDialogCommand, with different message text.
            if (!document.IsFamilyDocument)
            {
                DialogResult dialogResult = MessageBox.Show(StringLookup.cvi(5424));
            }
            else
            {
                using (Transaction transaction = new Transaction(document))
                {
                    TransactionStatus transactionStatus = transaction.Start(StringLookup.cvi(5558));
                    try
                    {
                        if (!cwp())
                        {
                            msg = this.failureMessage;
                            result = Result.Failed;
                        }
                        else
                        {
                            DialogResult dialogResult2 = MessageBox.Show(StringLookup.cvi(5583));
                        }
                    }
                    catch (Exception ex)
                    {
                        msg = ex.ToString();
                        result = Result.Failed;
                    }
                    // Commits when cwp succeeded and rolls back otherwise.
                    TransactionStatus olr = result == Result.Succeeded ? transaction.Commit() : transaction.RollBack();
                }
            }
            return result;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed partial class ExportCommand : IExternalCommand
    {
        private ExternalCommandData commandData;

        private string failureMessage = StringLookup.cvi(3005);

        public ExportCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // Same duo/duq gate, returning before a transaction is opened.
            if (!RevitMainApp.ToolSettings.duo() && !RevitMainApp.ToolSettings.duq())
            {
                msg = StringLookup.cvi(1711);
                return Result.Failed;
            }
            Result result = Result.Succeeded;
            commandData = cmdData;
            using (Transaction transaction = new Transaction(commandData.Application.ActiveUIDocument.Document))
            {
                transaction.Start(StringLookup.cvi(5680));
                try
                {
                    if (!cws())
                    {
                        msg = this.failureMessage;
                        result = Result.Failed;
                    }
                    else
                    {
                        // Explicit regeneration before the commit, as required by manual
                        // regeneration.
                        commandData.Application.ActiveUIDocument.Document.Regenerate();
                    }
                }
                catch (Exception ex)
                {
                    msg = ex.ToString();
                    result = Result.Failed;
                }
                if (result == Result.Succeeded)
                {
                    TransactionStatus olr = transaction.Commit();
                }
                else
                {
                    TransactionStatus old = transaction.RollBack();
                }
            }
            return result;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public sealed partial class ConditionalVerifyCommand : IExternalCommand
    {
        private ExternalCommandData commandData;

        private string failureMessage = StringLookup.cvi(3005);

        public ConditionalVerifyCommand()
        {
        }

        public Result Execute(ExternalCommandData cmdData, ref string msg, ElementSet elems)
        {
            // Same duo/duq gate, returning before the transaction is opened.
            if (!RevitMainApp.ToolSettings.duo() && !RevitMainApp.ToolSettings.duq())
            {
                msg = StringLookup.cvi(1711);
                return Result.Failed;
            }
            Result result = Result.Succeeded;
            commandData = cmdData;
            Document document = commandData.Application.ActiveUIDocument.Document;
            using (Transaction transaction = new Transaction(document))
            {
                TransactionStatus transactionStatus = transaction.Start(StringLookup.cvi(5786));
                try
                {
                    if (!cwv())
                    {
                        msg = this.failureMessage;
                        result = Result.Failed;
                    }
                }
                catch (Exception ex)
                {
                    msg = ex.ToString();
                    result = Result.Failed;
                }
                // Commits when cwv succeeded and rolls back on a false return or an exception.
                TransactionStatus olr = result == Result.Succeeded ? transaction.Commit() : transaction.RollBack();
            }
            return result;
        }

        /// <summary>
        /// Groups one device point with two grids and the intersection results recorded at the
        /// start and at the end.
        /// </summary>
        internal sealed class GridIntersectionInfo
        {
            public GridIntersectionInfo()
            {
            }

            public DevicePoint gridFamily;

            public IntersectionResult startIntersection;

            public IntersectionResult endIntersection;

            public Autodesk.Revit.DB.Grid firstGrid;

            public Autodesk.Revit.DB.Grid secondGrid;
        }
    }
}
