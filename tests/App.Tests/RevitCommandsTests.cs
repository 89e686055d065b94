using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using DRADATOR;
using PelviDex;
using PelviDex.Utils;
using SingletonHolders;
using Xunit;

namespace App.Tests
{
    /// <summary>The rest of the Revit add-in (030): its selection filters, its element storage, the auto map items, the external event's handler and its forms.</summary>
    public class RevitCommandsTests : IDisposable
    {
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Data", "RevitCommands");

        private readonly string dir = Path.Combine(Path.GetTempPath(), "RevitCommandsTests-" + Guid.NewGuid().ToString("N"));

        public RevitCommandsTests() => Directory.CreateDirectory(dir);

        public void Dispose() => Directory.Delete(dir, true);

        private static Document Open() => new UIApplication(new Autodesk.Revit.ApplicationServices.Application()).OpenAndActivateDocument(Path.Combine(Data, "model.xml")).Document;

        private static List<Element> Elements(Document document, params int[] ids) => ids.Select(i => document.GetElement(new ElementId(i))).ToList();

        private static ISelectionFilter Filter(string name, Document document)
        {
            var none = new List<string>();
            switch (name)
            {
                case "FamilyIdFilter family": return new FamilyIdFilter(new List<ElementId> { new ElementId(20) });
                case "FamilyIdFilter family and type": return new FamilyIdFilter(new List<ElementId> { new ElementId(22) }, new List<ElementId> { new ElementId(23) });
                case "ElementIdFilter ids": return new ElementIdFilter(new List<ElementId> { new ElementId(40), new ElementId(42) });
                case "ElementIdFilter elements": return new ElementIdFilter(Elements(document, 44, 46));
                case "ElementTypeFilter": return new ElementTypeFilter();
                case "ImportOrPointCloudFilter": return new ImportOrPointCloudFilter();
                case "CurveLocationFilter": return new CurveLocationFilter();
                case "TopographySurfaceFilter": return new TopographySurfaceFilter();
                case "ExtrusionFilter": return new ExtrusionFilter();
                case "BasicWallFilter": return new BasicWallFilter(none);
                case "BasicWallFilter named": return new BasicWallFilter(new List<string> { "Storefront" });
                case "CurtainWallFilter": return new CurtainWallFilter(none);
                case "FootingAndFloorFilter": return new FootingAndFloorFilter(none);
                case "FootingAndFloorFilter named": return new FootingAndFloorFilter(new List<string> { "Slab 150" });
                case "CeilingAndFloorFilter": return new CeilingAndFloorFilter(none);
                case "CeilingAndFloorFilter named": return new CeilingAndFloorFilter(new List<string> { "Ceiling 600" });
                case "PartParameterFilter family and type": return new PartParameterFilter(new List<string> { "Floor15572Slab 150" }, none);
                case "PartParameterFilter description": return new PartParameterFilter(none, new List<string> { 0.25.ToString() });
                case "ActiveFamilyInstanceFilter": return new ActiveFamilyInstanceFilter(none);
                case "ActiveFamilyInstanceFilter named": return new ActiveFamilyInstanceFilter(new List<string> { "Hanger A", "Hanger B" });
                case "GridFilter": return new GridFilter();
                case "RoomFilter": return new RoomFilter();
                case "PipeLengthFilter": return new PipeLengthFilter();
                case "PipeLengthFilter shorter": return new PipeLengthFilter(10, -1);
                case "PipeLengthFilter named and longer": return new PipeLengthFilter(new List<string> { "Steel", "Copper" }, -1, 5);
                case "ConduitLengthFilter": return new ConduitLengthFilter();
                case "ConduitLengthFilter shorter": return new ConduitLengthFilter(5, -1);
                case "ConduitRunLengthFilter between": return new ConduitRunLengthFilter(20, 10);
                case "CableTrayLengthFilter": return new CableTrayLengthFilter();
                case "CableTrayLengthFilter longer": return new CableTrayLengthFilter(-1, 10);
                case "DuctSelectionFilter": return new DuctSelectionFilter();
                case "DuctSelectionFilter shorter": return new DuctSelectionFilter(10, -1);
                case "DuctSelectionFilter longer": return new DuctSelectionFilter(-1, 10);
                case "SleeveSelectionFilter": return new SleeveSelectionFilter(document);
                case "SleeveSelectionFilter placed": return new SleeveSelectionFilter(document, false, new List<DevicePoint> { new DevicePoint { ElementId = new ElementId(33) } });
            }
            return new ModelCurveKindFilter(int.Parse(name.Substring("ModelCurveKindFilter ".Length)));
        }

        [Theory]
        [InlineData("FamilyIdFilter family", "30 33")]
        [InlineData("FamilyIdFilter family and type", "31")]
        [InlineData("ElementIdFilter ids", "40 42")]
        [InlineData("ElementIdFilter elements", "44 46")]
        [InlineData("ElementTypeFilter", "1 10 11 20 21 22 23 24 30 31 32 33 40 41 42 43 44 45 46 50 51 52 53 54 55 56 57 58 60 61 62 70 71 72 73 74 80 81 82 83")]
        [InlineData("ImportOrPointCloudFilter", "80 81")]
        [InlineData("CurveLocationFilter", "11 40 41 42 43 44 45 46 52 53 58 71 72 73 74")]
        [InlineData("TopographySurfaceFilter", "83")]
        [InlineData("ExtrusionFilter", "82")]
        [InlineData("BasicWallFilter", "52")]
        [InlineData("BasicWallFilter named", "")]
        [InlineData("CurtainWallFilter", "53")]
        [InlineData("FootingAndFloorFilter", "55 58 60")]
        [InlineData("FootingAndFloorFilter named", "55 60")]
        [InlineData("CeilingAndFloorFilter", "55 56 62")]
        [InlineData("CeilingAndFloorFilter named", "56 62")]
        [InlineData("PartParameterFilter family and type", "60")]
        [InlineData("PartParameterFilter description", "61")]
        [InlineData("ActiveFamilyInstanceFilter", "30 31 33")]
        [InlineData("ActiveFamilyInstanceFilter named", "31")]
        [InlineData("GridFilter", "11")]
        [InlineData("RoomFilter", "70")]
        [InlineData("ModelCurveKindFilter 0", "71 72 73 74")]
        [InlineData("ModelCurveKindFilter 1", "71")]
        [InlineData("ModelCurveKindFilter 2", "72")]
        [InlineData("ModelCurveKindFilter 3", "73")]
        [InlineData("ModelCurveKindFilter 4", "74")]
        [InlineData("ModelCurveKindFilter 5", "71 72")]
        [InlineData("ModelCurveKindFilter 6", "71 73")]
        [InlineData("ModelCurveKindFilter 7", "72 73")]
        [InlineData("PipeLengthFilter", "42 43")]
        [InlineData("PipeLengthFilter shorter", "42")]
        [InlineData("PipeLengthFilter named and longer", "43")]
        [InlineData("ConduitLengthFilter", "44")]
        [InlineData("ConduitLengthFilter shorter", "")]
        [InlineData("ConduitRunLengthFilter between", "45")]
        [InlineData("CableTrayLengthFilter", "46")]
        [InlineData("CableTrayLengthFilter longer", "")]
        [InlineData("DuctSelectionFilter", "40 41")]
        [InlineData("DuctSelectionFilter shorter", "40")]
        [InlineData("DuctSelectionFilter longer", "41")]
        [InlineData("SleeveSelectionFilter", "30 33")]
        [InlineData("SleeveSelectionFilter placed", "33")]
        public void SelectionFilterTakesTheElementsOfItsKind(string name, string expected)
        {
            Document document = Open();
            ISelectionFilter filter = Filter(name, document);

            string taken = string.Join(" ", new FilteredElementCollector(document).Where(filter.AllowElement).Select(e => e.Id));

            Assert.Equal(expected, taken);
            Assert.True(filter.AllowReference(null, XYZ.Zero));
        }

        [Fact]
        public void DataStoreMakesItsParameterThenWritesAndReadsTheStorageOnTheProject()
        {
            Document document = Open();
            var store = new ElementDataStore<VALRELIO_DataStorage>(StringLookup.cvi(183), StringLookup.cvi(220));
            Element project = SelectionHelpers.dhv(document);
            string sharedFile = Path.Combine(Path.GetTempPath(), "220.txt");

            using (var transaction = new Transaction(document))
            {
                transaction.Start("store");
                Assert.Empty(store.Load(project, true).dictString_);
                Assert.Null(store.Load(project, false));
                var data = new VALRELIO_DataStorage();
                data.LayerDict_["Sleeves"] = new List<string> { "S-1", "S-2" };
                data.PointNumDict_["Sleeves"] = 7;
                data.dictDouble_["tolerance"] = 0.25;
                store.Save(project, data);

                VALRELIO_DataStorage read = store.Load(project, false);
                Assert.Equal(new[] { "S-1", "S-2" }, read.LayerDict_["Sleeves"]);
                Assert.Equal(7, read.PointNumDict_["Sleeves"]);
                Assert.Equal(0.25, read.dictDouble_["tolerance"]);
                Assert.Equal(StorageType.String, project.LookupParameter("183").StorageType);

                foreach (int id in new[] { 40, 31 })
                {
                    data.PointNumDict_["Sleeves"] = id;
                    store.Save(document.GetElement(new ElementId(id)), data);
                }
                Assert.Equal(new[] { 7, 40, 31 }, new[] { 1, 40, 31 }.Select(id => store.Load(document.GetElement(new ElementId(id)), false).PointNumDict_["Sleeves"]));
                transaction.Commit();
            }
            Assert.Equal("", document.Application.SharedParametersFilename);
            Assert.Equal(new[] { "220", "220\t183\tText\tTrue" }, File.ReadAllLines(sharedFile));
            File.Delete(sharedFile);
        }

        [Serializable]
        private sealed class ForeignRecord
        {
            public static bool Read;

            [System.Runtime.Serialization.OnDeserialized]
            private void OnRead(System.Runtime.Serialization.StreamingContext context) => Read = true;
        }

        [Fact]
        public void DataStoreKeepsAnElementsDataOnItsTypeAndReadsNoneFromAnUnreadableValue()
        {
            Document document = Open();
            var store = new ElementDataStore<VALRELIO_DataStorage>("Layout data", "Layout group");
            Element wall = document.GetElement(new ElementId(52));

            using (var transaction = new Transaction(document))
            {
                transaction.Start("store");
                var data = new VALRELIO_DataStorage();
                data.dictString_["mark"] = "W-1";
                store.Save(wall, data);

                Assert.Null(wall.LookupParameter("Layout data"));
                Assert.Equal("W-1", store.Load(document.GetElement(new ElementId(52)), false).dictString_["mark"]);
                Assert.NotNull(document.GetElement(new ElementId(50)).LookupParameter("Layout data").AsString());
                Assert.NotNull(document.GetElement(new ElementId(51)).LookupParameter("Layout data"));

                document.GetElement(new ElementId(50)).LookupParameter("Layout data").Set("not base 64");
                Assert.Null(store.Load(wall, false));
                using (var stream = new MemoryStream())
                {
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new ForeignRecord());
                    document.GetElement(new ElementId(50)).LookupParameter("Layout data").Set(Convert.ToBase64String(stream.ToArray()));
                }
                Assert.Null(store.Load(wall, false));
                Assert.False(ForeignRecord.Read);
                Assert.Empty(store.Load(wall, true).dictString_);
                transaction.RollBack();
            }
            Assert.Null(document.GetElement(new ElementId(50)).LookupParameter("Layout data"));
            File.Delete(Path.Combine(Path.GetTempPath(), "Layout group.txt"));
        }

        [Fact]
        public void AutoMapItemsImportFromTheirCsvAndExportUnderTheHeader()
        {
            var items = new AutoMapItemCollection();
            Assert.True(items.ImportCsv(Path.Combine(Data, "automap.csv")));

            Assert.Equal(new[] { "SLEEVE", "HGR" }, items.Items.Select(i => i.Description));
            Assert.Equal(new object[] { "Sleeves", 3, 0.75, 5 }, new object[] { items.Items[0].Layer, items.Items[0].Symbol, items.Items[0].Size, items.Items[0].Color });
            Assert.Equal(new object[] { "Hangers", 0, 0.5, 1 }, new object[] { items.Items[1].Layer, items.Items[1].Symbol, items.Items[1].Size, items.Items[1].Color });
            Assert.Equal(new AutoMapItem("sleeve"), items.Items[0]);

            string exported = Path.Combine(dir, "automap.csv");
            Assert.True(items.ExportCsv(exported));
            string[] lines = File.ReadAllLines(exported);
            Assert.Equal(File.ReadLines(Path.Combine(Data, "automap.csv")).First(), lines[0]);
            Assert.Equal("SLEEVE,SLEEVE41640Sleeves416775416823,0.75,541701", lines[1].Replace(0.75.ToString(), "0.75"));
            Assert.False(new AutoMapItemCollection().ImportCsv(Path.Combine(Data, "model.xml")));
        }

        [Fact]
        public void PointLayoutHandlerRunsWhenTheHostIdlesAndDoesNothingWithoutARequest()
        {
            RevitMainApp.RequestHandler = new PointLayoutEventHandler();
            RevitMainApp.ExportEvent = ExternalEvent.Create(RevitMainApp.RequestHandler);
            try
            {
                Assert.Equal(ExternalEventRequest.Accepted, RevitMainApp.ExportEvent.Raise());
                var output = new StringWriter();
                Host.RevitHost.Run(new[] { Path.Combine(Data, "model.xml") }, output);

                Assert.Contains("external event ran: Zoom Handler", output.ToString());
                Assert.DoesNotContain("dialog", output.ToString());
                Assert.Equal(ColumnKind.None, RevitMainApp.RequestHandler.CommandState.dpo());
            }
            finally
            {
                RevitMainApp.ExportEvent.Dispose();
                RevitMainApp.ExportEvent = null;
                RevitMainApp.RequestHandler = null;
            }
        }

        [Fact]
        public void FormsOpenWithEachDeclaredControl()
        {
            Document document = Open();
            foreach (Form form in new Form[] { new ElementFilterForm { ActiveDocument = document }, new FileWatchForm(), new ProjectSetupForm(document, false) })
            {
                using (form)
                {
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    Assert.True(form.Visible, form.Text);
                    foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(f => typeof(Control).IsAssignableFrom(f.FieldType)))
                    {
                        Assert.Same(form, ((Control)field.GetValue(form)).FindForm());
                    }
                    form.Close();
                }
            }
        }
    }
}
