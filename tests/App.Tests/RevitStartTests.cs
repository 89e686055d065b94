using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DRADATOR.ADLM.Interop;
using PelviDex;
using SingletonHolders;
using Xunit;

namespace App.Tests
{
    /// <summary>The Revit add-in's start, its commands in SingletonHolders.cs and its licence, run through the host.</summary>
    public class RevitStartTests : IDisposable
    {
        private static readonly string Project = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Data", "Revit", "project.xml");

        private readonly string dir = Path.Combine(Path.GetTempPath(), "RevitStartTests-" + Guid.NewGuid().ToString("N"));

        public RevitStartTests() => Directory.CreateDirectory(dir);

        public void Dispose() => Directory.Delete(dir, true);

        private static string RunHost(params string[] args)
        {
            var output = new StringWriter();
            Host.RevitHost.Run(args, output);
            return output.ToString();
        }

        /// <summary>The project model, as a family document or without its toposurface.</summary>
        private string Variant(string name, string from, string to)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, File.ReadAllText(Project).Replace(from, to));
            return path;
        }

        [Fact]
        public void StartupSetsFoldersAndExportHandlerThenStopsWhereTheRibbonNeedsWpf()
        {
            string output = RunHost(Project);

            string addin = Path.GetDirectoryName(typeof(RevitMainApp).Assembly.Location);
            Assert.Equal(Path.Combine(addin, "1394"), RevitMainApp.SettingsFolder);
            Assert.Equal(Path.Combine(Directory.GetParent(addin).FullName, "1394"), RevitMainApp.OutputFolder);
            Assert.Equal(16383, RevitMainApp.ToolSettings.SelectedIndex);
            Assert.Equal(RevitMainApp.OutputFolder, RevitMainApp.ToolSettings.Caption);
            Assert.Contains("PelviDex.RevitMainApp.OnStartup: stopped by System.TypeLoadException", output);
            Assert.DoesNotContain("ribbon tab", output);
            Assert.Null(RevitMainApp.ExportEvent);
            Assert.Contains("PelviDex.RevitMainApp.OnShutdown: Succeeded", output);
        }

        [Fact]
        public void ExportingRegeneratesOnlyADocumentWithToposurfaces()
        {
            string output = RunHost(Project, "export", Path.Combine(dir, "out.ifc"));
            Assert.Contains("FileExporting " + Path.Combine(dir, "out.ifc") + ": handled", output);
            Assert.Contains("regenerated\ntransaction '32950' Committed (0 changes)", output.Replace("\r", ""));

            output = RunHost(Variant("no-topo.xml", "class=\"TopographySurface\"", "class=\"Element\""), "export", Path.Combine(dir, "out.ifc"));
            Assert.DoesNotContain("regenerated", output);
            Assert.Contains("transaction '32950' Committed", output);
        }

        [Theory]
        [InlineData("SingletonHolders.ValidateAndLoadCommand", "1711")]
        [InlineData("SingletonHolders.TransactionGroupCommand", "1711")]
        [InlineData("SingletonHolders.GroupedOperationCommand", "1711")]
        [InlineData("SingletonHolders.ExportCommand", "1711")]
        [InlineData("SingletonHolders.ConditionalVerifyCommand", "1711")]
        [InlineData("SingletonHolders.AlwaysRunCommand", "1711")]
        [InlineData("SingletonHolders.CollectElementsCommand", "1711")]
        [InlineData("SingletonHolders.CollectElementsPassCommand", "1711")]
        [InlineData("SingletonHolders.ElementCheckCommand", "1711")]
        [InlineData("SingletonHolders.ElementUpdateCommand", "1711")]
        [InlineData("SingletonHolders.GroupedCommand", "1711")]
        [InlineData("SingletonHolders.GroupedRunCommand", "1711")]
        [InlineData("SingletonHolders.RefreshCommand", "1711")]
        [InlineData("SingletonHolders.RunNamedCheckCommand", "1711")]
        [InlineData("SingletonHolders.RunValidationCommand", "1711")]
        [InlineData("SingletonHolders.SilentCheckCommand", "1711")]
        [InlineData("SingletonHolders.ToleranceElementCommand", "1711")]
        [InlineData("SingletonHolders.ToleranceMarkCommand", "1711")]
        [InlineData("SingletonHolders.ValueAssignCommand", "1711")]
        [InlineData("SingletonHolders.GroupedCheckCommand", "restric")]
        [InlineData("SingletonHolders.LicensedCheckCommand", "restric")]
        [InlineData("SingletonHolders.ValidatedCommand", "restric")]
        [InlineData("SingletonHolders.ModelCheckCommand", "restric")]
        [InlineData("SingletonHolders.GroupedModelCheckCommand", "restric")]
        [InlineData("SingletonHolders.SingleTransactionCommand", "restric")]
        [InlineData("SingletonHolders.FilteredCheckCommand", "restric")]
        [InlineData("SingletonHolders.GuardedCheckCommand", "restric")]
        [InlineData("SingletonHolders.ParameterUpdateCommand", "restric")]
        [InlineData("SingletonHolders.ParameterSyncCommand", "restric")]
        [InlineData("SingletonHolders.ElementCleanupCommand", "restric")]
        [InlineData("SingletonHolders.ValueApplyCommand", "restric")]
        [InlineData("SingletonHolders.ExportCommand2", "restric")]
        [InlineData("SingletonHolders.ParameterSortCommand", "restric")]
        [InlineData("SingletonHolders.ParameterCheckCommand", "restric")]
        [InlineData("App.Holders.LayoutCommand", "ERROR - CALVETO is not licensed for GTS")]
        public void GatedCommandsAreRefusedByTheLicence(string command, string message)
        {
            string output = RunHost(Project, command).Replace("\r", "");
            Assert.Contains(command + ": Failed\nmessage: " + (message == "restric" ? strings.restric : message) + "\nmodel changes: 0\n", output);
            Assert.DoesNotContain("transaction", output);
        }

        [Fact]
        public void StartupCommandLeavesTheRibbonUnlicensedAndInitFindsNoTabWithoutWpf()
        {
            string output = RunHost(Project, "SingletonHolders.StartupCommand").Replace("\r", "");
            Assert.Contains("SingletonHolders.StartupCommand: Succeeded\n", output);
            Assert.Contains("model changes: 0", output);

            output = RunHost(Project, "SingletonHolders.InitCommand").Replace("\r", "");
            Assert.Contains("SingletonHolders.InitCommand: Failed\nmessage: Autodesk.Revit.Exceptions.ArgumentException: No tab with this name: 27110", output);
        }

        [Fact]
        public void UnlicensedRibbonShowsOnlyTheSettingsPanelWithItsHelp()
        {
            var ui = new UIControlledApplication(new ControlledApplication());
            ui.CreateRibbonTab("27110");
            RibbonPanel tools = ui.CreateRibbonPanel("27110", "29443");
            RibbonPanel settings = ui.CreateRibbonPanel("27110", "29366");
            RibbonItem help = settings.AddItem(new PushButtonData("29412", "29590", "App.dll", "SingletonHolders.HelpCommand"));
            RibbonItem preferences = settings.AddItem(new PushButtonData("29375", "29624", "App.dll", "SingletonHolders.SettingsCommand"));
            help.Visible = false;
            Assert.ThrowsAny<TypeLoadException>(() => new RevitMainApp().OnStartup(ui));

            string message = "";
            var app = new UIApplication(new Application());
            app.OpenAndActivateDocument(Project);
            Assert.Equal(Result.Succeeded, new InitCommand().Execute(new ExternalCommandData(app), ref message, new ElementSet()));

            Assert.False(tools.Visible);
            Assert.True(settings.Visible);
            Assert.True(help.Visible);
            Assert.False(preferences.Visible);
        }

        [Fact]
        public void SettingsShowsTheAboutDialogAndHelpOpensItsPage()
        {
            string output = RunHost(Project, "SingletonHolders.SettingsCommand").Replace("\r", "");
            Assert.Contains("-> OK\nSingletonHolders.SettingsCommand: Succeeded\n", output);

            output = RunHost(Project, "SingletonHolders.HelpCommand").Replace("\r", "");
            Assert.True(output.Contains("SingletonHolders.HelpCommand: Succeeded") || output.Contains("System.Diagnostics.Process.Start"), output);
        }

        [Fact]
        public void DocumentCheckShowsItsDialogInAProjectAndWorksInAFamily()
        {
            string output = RunHost(Project, "SingletonHolders.ConditionalDialogCommand").Replace("\r", "");
            Assert.Contains("dialog '': '4784' -> OK\nSingletonHolders.ConditionalDialogCommand: Succeeded", output);
            output = RunHost(Project, "SingletonHolders.ConditionalCheckCommand").Replace("\r", "");
            Assert.Contains("dialog '': '5424' -> OK\nSingletonHolders.ConditionalCheckCommand: Succeeded", output);

            output = RunHost(Variant("family.xml", "<model ", "<model family=\"true\" "), "SingletonHolders.ConditionalDialogCommand").Replace("\r", "");
            Assert.Contains("SingletonHolders.ConditionalDialogCommand: Failed\nmessage: System.NotImplementedException: its work is not in the code", output);
            Assert.Contains("transaction '4934' RolledBack (0 changes)", output);
        }

        [Fact]
        public void IdleUpdateThatFailsLeavesNoTransactionOpen()
        {
            var ui = new UIControlledApplication(new ControlledApplication());
            Assert.ThrowsAny<TypeLoadException>(() => new RevitMainApp().OnStartup(ui));
            var app = new UIApplication(new Application());
            Document document = app.OpenAndActivateDocument(Project).Document;
            RevitMainApp.BeginPendingWork();
            try
            {
                RevitMainApp.pendingItems.Add(new DevicePoint());
                RevitMainApp.pendingWriter = new PlacementOptions();
                ui.RaiseIdling(app);
                Assert.False(document.IsModifiable);
                Assert.Contains("transaction '32923' RolledBack (0 changes)", document.Log);
            }
            finally
            {
                RevitMainApp.EndPendingWork();
            }
        }

        [Fact]
        public void CommandsWhoseWorkIsNotInTheCodeSaySo()
        {
            foreach (string command in new[] { "LoadFamilyCommand", "SetupCommand", "LoadCommand", "PurgeCommand" })
            {
                string output = RunHost(Project, "SingletonHolders." + command).Replace("\r", "");
                Assert.Contains("SingletonHolders." + command + ": Failed\nmessage: System.NotImplementedException: its work is not in the code", output);
            }
            Assert.Contains("transaction '1397' RolledBack (0 changes)", RunHost(Project, "SingletonHolders.LoadFamilyCommand"));
        }

        [Fact]
        public void LicenceModeComesFromTheRegistryAndNoLicenceIsGranted()
        {
            Licensing licensing = Licensing.Instance();
            Assert.Equal(16320, licensing.initLicense(IntPtr.Zero, ""));
            Assert.False(licensing.checkLicenseStatus());
            Assert.Equal((uint)adlmSTATUS.ADLM_INTERNAL_ERROR, licensing.validateSerialNumber("123", "12345678"));

            var settings = new AppSettings();
            var changes = new List<EventArgs>();
            settings.Changed += (s, e) => changes.Add(e);
            Assert.False(settings.duo() || settings.duq() || settings.GTPPro() || settings.GTPMax() || settings.IsRegistered() || settings.IsLocked());
            licensing.adlmFlexServerQuit();
            Assert.Single(changes);
            Assert.False(settings.IsRegistered());

            // The mode, in a domain of its own: Mono reads MONO_REGISTRY_PATH (its LocalMachine hive) once per domain, here in this test's folder.
            string registryPath = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            AppDomain domain = AppDomain.CreateDomain("licence", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                var machine = (LicenceMachine)domain.CreateInstanceAndUnwrap(typeof(LicenceMachine).Assembly.FullName, typeof(LicenceMachine).FullName);
                Assert.Equal((int)LicenseMode.STANDALONE_LICENSE, machine.Mode());
                machine.SetMode((int)LicenseMode.NETWORK_LICENSE);
                Assert.Equal((int)LicenseMode.NETWORK_LICENSE, machine.Mode());
                Assert.True(machine.IsLocked());
            }
            finally
            {
                AppDomain.Unload(domain);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryPath);
            }
        }

        public sealed class LicenceMachine : MarshalByRefObject
        {
            public int Mode() => Licensing.Instance().getLicenseMode();

            public void SetMode(int mode) => JalreTec.RegistryUtils.SetInt(JalreTec.RegistryUtils.Hive.LocalMachine, @"Software\Autodesk\Autodesk Point Layout\2021\Adlm", "Config", mode);

            public bool IsLocked() => new AppSettings().IsLocked();
        }
    }
}
