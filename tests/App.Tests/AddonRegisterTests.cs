using System;
using System.IO;
using System.Reflection;
using LorviTec;
using Microsoft.Win32;
using Xunit;

namespace App.Tests
{
    // Each test runs Addon_Register_Library in an application domain of its own, on a registry seeded with one Revit, one AutoCAD
    // and one Navisworks install (and a Freedom viewer, which is not to be found): Mono keeps its emulated LocalMachine hive under MONO_REGISTRY_PATH, read once per domain, so
    // the new domain keeps it in this test's temporary folder. (The CurrentUser hive, which the code only reads, stays in $HOME.)
    public sealed class AddonRegisterTests : IDisposable
    {
        private const string AcadKey = @"SOFTWARE\Autodesk\AutoCAD\R24.3\ACAD-M001:409";
        private const string AcadAppKey = AcadKey + @"\Applications\DalroTec Apps";

        private readonly string root = Path.Combine(Path.GetTempPath(), "addons-" + Guid.NewGuid().ToString("N"));
        private readonly string registryPath = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        private readonly AppDomain domain;
        private readonly Machine machine;

        public AddonRegisterTests()
        {
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
            domain = AppDomain.CreateDomain("addons", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            machine = (Machine)domain.CreateInstanceAndUnwrap(typeof(Machine).Assembly.FullName, typeof(Machine).FullName);
            machine.Seed(root);
        }

        public void Dispose()
        {
            AppDomain.Unload(domain);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryPath);
            Directory.Delete(root, true);
        }

        private string Addin(string year) => Path.Combine(root, "common", year, "PriteRiom6b.addin");

        private string NavisImport => Path.Combine(root, "Navisworks Manage 2024", "Imports", "DalroTec Apps.DalroTec AngleXZ");

        [Fact]
        public void AutoModeRegistersEachFoundInstallThenUnregistersIt()
        {
            Assert.True((bool)machine.Call("AutoMode", true));

            Assert.Contains("DalroTec Apps.DalroTec Angle3D.08</Assembly>", File.ReadAllText(Addin("2024")));
            Assert.EndsWith(@"\DalroTec Apps.DalroTec Elevate.19", (string)machine.Value(AcadAppKey, "LOADER"));
            Assert.Equal(2, machine.Value(AcadAppKey, "LOADCTRLS"));
            Assert.True(Directory.Exists(NavisImport));
            Assert.True(Directory.Exists(Path.Combine(root, "Navisworks Manage 2024", "Dependencies")));
            Assert.False(Directory.Exists(Path.Combine(root, "Navisworks Freedom 2024")));
            // The build ships no Navisworks add-on to copy: put the file where registration copies it.
            File.WriteAllText(Path.Combine(NavisImport, "DalroTec Apps.DalroTec AngleXZ.20"), "");
            Assert.All(machine.Locate(), found => Assert.Contains("|LM=True|CU=False|", found));

            Assert.True((bool)machine.Call("AutoMode", false));

            Assert.False(File.Exists(Addin("2024")));
            Assert.False(machine.KeyExists(AcadAppKey));
            Assert.False(Directory.Exists(NavisImport));
            Assert.All(machine.Locate(), found => Assert.Contains("|LM=False|CU=False|", found));
        }

        [Fact]
        public void LocatorsFindEachSeededInstall()
        {
            string[] found = machine.Locate();

            Assert.Equal(3, found.Length);
            Assert.Equal("ENU|2024|2024|" + Path.Combine(root, "Revit 2024") + "|64|Revit|LM=False|CU=False|:", found[0]);
            Assert.Equal("AutoCAD 2024|" + AcadKey + "|24.3|" + Path.Combine(root, "AutoCAD 2024") + "|64|Acad|LM=False|CU=False|M1:409", found[1]);
            // Mono's registry gives key names in lower case, so the product name made of the key comes out so.
            Assert.Equal((@"navisworks manage 2024|SOFTWARE\Autodesk\Navisworks\21\navisworks manage|21|" + Path.Combine(root, "Navisworks Manage 2024") + @"\|64|Navis|LM=False|CU=False|:").ToLowerInvariant(), found[2].ToLowerInvariant());
        }

        [Fact]
        public void RegisterCallsAreSeenByTheirChecksAndUndoneByUnregister()
        {
            string ini = Path.Combine(root, "Revit.ini");
            File.WriteAllText(ini, "[ExternalApplications]\nAcadAppCount=2\nAcadApp1=CALVETO_RVTADDIN.ExternalCommandLoader\nAcadDLL1=old.dll\nAcadDLLData1=PriteRiom6b\n"
                + "AcadApp2=Other.Loader\nAcadDLL2=other.dll\nAcadDLLData2=Other\n[Other]\nkeep=1\n");
            Assert.True((bool)machine.Call("AppIsRegedRevit", ini));
            machine.Call("UnregisterApplicationRevit", ini);
            Assert.False((bool)machine.Call("AppIsRegedRevit", ini));
            Assert.Equal("[ExternalApplications]\nAcadAppCount=1\nAcadApp1=Other.Loader\nAcadDLL1=other.dll\nAcadDLLData1=Other\n[Other]\nkeep=1\n", File.ReadAllText(ini));
            machine.Call("RegisterApplicationRevit", ini, "/addons/PriteRiom6b.dll");
            Assert.True((bool)machine.Call("AppIsRegedRevit", ini));
            Assert.Equal("[ExternalApplications]\nAcadAppCount=2\nAcadApp1=Other.Loader\nAcadDLL1=other.dll\nAcadDLLData1=Other\n"
                + "AcadApp2=CALVETO_RVTADDIN.ExternalCommandLoader\nAcadDLL2=/addons/PriteRiom6b.dll\nAcadDLLData2=PriteRiom6b\n[Other]\nkeep=1\n", File.ReadAllText(ini));

            machine.Call("RegisterApplicationRevitAddin", "/addons/PriteRiom6b.dll", "2023");
            Assert.True((bool)machine.Call("AppIsRegedRevitAddin", "2023"));
            machine.Call("UnregisterApplicationRevitAddin", "2023");
            Assert.False((bool)machine.Call("AppIsRegedRevitAddin", "2023"));

            machine.Call("RegisterApplicationAcad", 1, AcadKey, "/addons/acad.dll", 2);
            Assert.True((bool)machine.Call("AppIsRegedAcad", 1, AcadKey));
            Assert.Equal("/addons/acad.dll", machine.Value(AcadAppKey, "LOADER"));
            machine.Call("UnregisterApplicationAcad", 1, AcadKey);
            Assert.False((bool)machine.Call("AppIsRegedAcad", 1, AcadKey));
        }

        [Fact]
        public void LicenseModeIsStoredByItsType()
        {
            Assert.Equal(0, machine.Call("GetLicenseModeOrig"));
            machine.Call("SetLicenseModeOrig", "read");
            Assert.Equal(25, machine.Call("GetLicenseModeOrig"));
            machine.Call("SetLicenseModeOrig", "SERVER");
            Assert.Equal(195, machine.Call("GetLicenseModeOrig"));
            machine.Call("SetLicenseModeOrig", "full");
            machine.Call("SetLicenseModeOrig", "trial");
            Assert.Equal(42, machine.Call("GetLicenseModeOrig"));
        }

        /// <summary>Runs in the test's own application domain.</summary>
        public sealed class Machine : MarshalByRefObject
        {
            public void Seed(string root)
            {
                Set(@"SOFTWARE\Autodesk\Revit\Autodesk Revit Architecture 2024", "Language", "ENU", "InstallationLocation", Path.Combine(root, "Revit 2024"));
                Set(AcadKey, "ProductName", "AutoCAD 2024", "AcadLocation", Path.Combine(root, "AutoCAD 2024"));
                Set(@"SOFTWARE\Autodesk\Navisworks\21\Navisworks Manage", "InstallDir", Path.Combine(root, "Navisworks Manage 2024"));
                Set(@"SOFTWARE\Autodesk\Navisworks\21\Navisworks Freedom", "InstallDir", Path.Combine(root, "Navisworks Freedom 2024"));
                // The .addin folders (%CommonAppData%, %AppData%) go under the test's folder too; message boxes stay off, as AutoMode sets them.
                Field("EZ__rev24_addin_RegPathCommon").SetValue(null, Path.Combine(root, "common") + Path.DirectorySeparatorChar);
                Field("EZ__rev24_addin_RegPathUser").SetValue(null, Path.Combine(root, "user") + Path.DirectorySeparatorChar);
                Field("msgboxsuppressed").SetValue(null, true);
            }

            public object Call(string method, params object[] args) => typeof(Addon_Register_Library).GetMethod(method).Invoke(null, args);

            public object Value(string key, string name)
            {
                using (RegistryKey found = Registry.LocalMachine.OpenSubKey(key))
                    return found.GetValue(name);
            }

            public bool KeyExists(string key)
            {
                using (RegistryKey found = Registry.LocalMachine.OpenSubKey(key))
                    return found != null;
            }

            public string[] Locate()
            {
                int count = 0;
                AcadAppInfo[] apps = null;
                Addon_Register_Library.LocateCurrentRevitProds(ref count, ref apps);
                Addon_Register_Library.LocateCurrentAcadProds(ref count, ref apps);
                Addon_Register_Library.LocateCurrentNavisProds(ref count, ref apps);
                return Array.ConvertAll(apps, a => string.Join("|", a.AcadApp, a.RegKey, a.AcadVersion, a.AcadLoc, a.AcadBits, a.IsRevit ? "Revit" : a.IsNavis ? "Navis" : "Acad",
                    "LM=" + a.IsAppRegedLM, "CU=" + a.IsAppRegedCU, a.AcadVer.ProdRelease + a.AcadVer.ProdID + ":" + a.AcadVer.ProdLan));
            }

            private static FieldInfo Field(string name) => typeof(Addon_Register_Library).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);

            private static void Set(string key, params string[] namesAndValues)
            {
                using (RegistryKey created = Registry.LocalMachine.CreateSubKey(key))
                    for (int i = 0; i < namesAndValues.Length; i += 2)
                        created.SetValue(namesAndValues[i], namesAndValues[i + 1]);
            }
        }
    }
}
