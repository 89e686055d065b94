using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using App.Singletons;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Host;
using Xunit;

namespace App.Tests
{
    using ControlPoint = App.Singletons.ControlPoint;

    /// <summary>
    /// The jobs of App.Singletons (024). Those on a drawing run through the host program's AutoCAD entry on
    /// Data/Singletons024/points.dwg (block PNT placed at 0,0 (handle 40), 10,0 (42) and 10,10 (44)); the others run
    /// in-process with a new drawing as the active document. Hidden strings read as their keys.
    /// </summary>
    public class Singletons024Tests : IDisposable
    {
        private const string Points = "$p1 = new App.Singletons.HangerPoint 0,0,0\n$p1.BlockId_ 40\n$p2 = new App.Singletons.HangerPoint 10,0,0\n$p2.BlockId_ 42\n$p3 = new App.Singletons.HangerPoint 10,10,0\n$p3.BlockId_ 44\n$cmd = new App.Singletons.PointCommands doc _";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "Singletons024-" + Guid.NewGuid().ToString("N"));

        public Singletons024Tests()
        {
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Data", "Singletons024")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
        }

        public void Dispose()
        {
            foreach (Document d in Application.DocumentManager.ToList()) d.CloseAndDiscard();
            HangerPoint.SortingBy = ControlPoint.SortingBy = SortOrderKind.Order1;
            Directory.Delete(dir, true);
        }

        private string File_(string name) => Path.Combine(dir, name);

        /// <summary>Runs the script on points.dwg (or a new drawing) through the host, which saves the drawing back.</summary>
        private string Run(params string[] script)
        {
            var output = new StringWriter();
            int code = AcadHost.Run(new[] { File_("points.dwg") }.Concat(script.SelectMany(s => s.Split('\n'))).ToArray(), output);
            Assert.True(code == 0, output.ToString());
            return output.ToString();
        }

        /// <summary>The entity of the saved drawing, or null when the drawing no longer holds it.</summary>
        private Entity Get(string handle)
        {
            var db = new Database(false, true);
            db.ReadDwgFile(File_("points.dwg"), FileShare.Read, true, "");
            ObjectId id = db.GetObjectId(false, Handle.Parse(handle), 0);
            using (Transaction tr = db.TransactionManager.StartTransaction())
                return id.IsNull ? null : (Entity)tr.GetObject(id, OpenMode.ForRead);
        }

        private static void Near(Point3d expected, Point3d actual) => Assert.True(expected.DistanceTo(actual) < 1e-9, expected + " <> " + actual);

        private static Document NewDrawing() => Application.DocumentManager.Add("");

        private static HangerPoint Point(double x, double y, double number, string type = "PIPE", string prefix = "") =>
            new HangerPoint(new Point3d(x, y, 0), type, 1) { PointNumber = number, PointPrefix = prefix };

        [Fact]
        public void SelectPointsMakesTheirBlocksThePickfirstSelection()
        {
            Assert.Contains("Selected: 40 44\n", Run(Points, "$cmd.SelectPoints $p1|$p3"));
        }

        [Fact]
        public void SetColorColorsThePointBlocksAndLetsTheirPartsFollowTheBlock()
        {
            Run(Points, "$cmd.SetColor $p1|$p3", "dialog Index=3 OK");
            Assert.Equal(3, Get("40").ColorIndex);
            Assert.Equal(3, Get("44").ColorIndex);
            Assert.Equal(256, Get("42").ColorIndex);
            Assert.Equal(0, Get("31").ColorIndex);
            Assert.Equal(0, Get("45").ColorIndex);
        }

        [Fact]
        public void DeletePointsErasesTheBlocksWithTheirAttributes()
        {
            Run(Points, "$cmd.DeletePoints $p2|$p3");
            Assert.All(new[] { "42", "43", "44", "45" }, h => Assert.Null(Get(h)));
            Assert.NotNull(Get("40"));
        }

        [Fact]
        public void DelListNamesThePointsWhoseBlocksAreGone()
        {
            string output = Run(Points, "$cmd.DeletePoints $p2|$p3", "$cmd.DelList $p1|$p2|$p3");
            string list = output.Substring(output.LastIndexOf("= ["));
            Assert.Equal(2, list.Split(new[] { "HangerPoint{" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(2, list.Split(new[] { "Easting=10," }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void ZoomToPointCentersTheViewOnTheBlockAtFiveTimesItsSize()
        {
            string output = Run(Points, "$cmd.ZoomToPoint $p3|$p1", "doc.Editor.GetCurrentView.CenterPoint", "doc.Editor.GetCurrentView.Height");
            Assert.Contains("= (10.175,10.175)\n", output);
            Assert.Contains("= 6.75\n", output);
        }

        [Fact]
        public void PointPlacementJigMovesThenRotatesTheGroup()
        {
            string output = Run(Points, "$jig = new App.Singletons.PointPlacementJig", "$jig.markers $p1|$p2|$p3",
                "doc.Editor.Drag $jig", "50,50,0", "$p3.Location", "doc.Editor.Drag $jig", "91427", "$jig.Mode", "$jig.needsRedraw False", "doc.Editor.Drag $jig", "50,60,0",
                "$p1.Location", "$p2.Location", "$p3.Location", "doc.Editor.Drag $jig", "12477", "$jig.isComplete").Replace("Command: ", "");
            Assert.Contains("$p3.Location\n= (60,60,0)\n", output);
            Assert.Contains("= Keyword 91427\n$jig.Mode\n= 1\n", output);
            Assert.Contains("$p1.Location\n= (50,50,0)\n$p2.Location\n= (50,60,0)\n$p3.Location\n= (40,60,0)\n", output);
            Assert.Contains("= Keyword 12477\n$jig.isComplete\n= True", output);
        }

        [Fact]
        public void HangerPreviewJigGivesTheMovedSegmentPointsAsSnapPoints()
        {
            string output = Run("$c1 = new App.Singletons.ControlPoint", "$c1.Location 0,0,0", "$c2 = new App.Singletons.ControlPoint", "$c2.Location 5,0,0",
                "$jig = new App.Singletons.HangerPreviewJig", "$jig.Segments $c1|$c2", "doc.Editor.Drag $jig", "20,20,0",
                "doc.Editor.Drag $jig", "12477", "$jig.SnapPoints", "$jig.IsComplete");
            Assert.Contains("= Cancel 12477\n", output);
            Assert.Contains("= [(20,20,0), (25,20,0)]\n", output);
        }

        [Fact]
        public void HangerPlacementJigSpacesPointsFromTheMidpointTowardTheSide()
        {
            string output = Run("$jig = new App.Singletons.HangerPlacementJig 0,0,0 true", "$jig.Document doc", "$jig.Spacing 10",
                "$jig.Stage 1", "doc.Editor.Drag $jig", "40,0,0", "$jig.Stage 2", "doc.Editor.Drag $jig", "5,3,0", "$jig.Points");
            Assert.Contains("= [(18,0,0), (8,0,0), (-2,0,0)]\n", output);
        }

        [Fact]
        public void HangerPointsSortByNumberTypeAndCoordinates()
        {
            NewDrawing();
            var points = new List<HangerPoint> { Point(0, 0, 2, "DUCT"), Point(5, 0, 10, "WALL"), Point(5, 3, 7, "PIPE") };
            points.Sort();
            Assert.Equal(new double[] { 10, 7, 2 }, points.Select(p => p.PointNumber));
            Assert.True(Point(0, 0, 9, prefix: "B").CompareTo(Point(0, 0, 10, prefix: "A")) < 0);
            HangerPoint.SortingBy = SortOrderKind.Order2;
            points.Sort();
            Assert.Equal(new[] { "WALL", "PIPE", "DUCT" }, points.Select(p => p.Type));
            Assert.True(points[0].Equals(Point(9, 9, 1, "WALL")));
            HangerPoint.SortingBy = SortOrderKind.Order0;
            Assert.Equal(1, points[2].CompareTo(points[0]));
            Assert.Equal(-1, points[0].CompareTo(points[2]));
            Assert.Equal(1, points[0].CompareTo(points[1]));
            Assert.True(points[0].Equals(Point(5, 0, 1)));
            Assert.False(points[0].Equals(points[1]));

            var controls = new[] { new ControlPoint { PointNumber = 3 }, new ControlPoint { PointNumber = 8 } }.ToList();
            controls.Sort();
            Assert.Equal(new double[] { 8, 3 }, controls.Select(c => c.PointNumber));
            ControlPoint.SortingBy = SortOrderKind.Order0;
            Assert.Equal(1, controls[0].CompareTo(new ControlPoint { Easting = 1 }));
            Assert.Throws<ArgumentNullException>(() => controls[0].CompareTo(null));
        }

        [Fact]
        public void PointComparerOrdersPointsByTheirDistanceFromTheModesNode()
        {
            NewDrawing();
            var points = new List<HangerPoint> { Point(10, 10, 1), Point(-3, 4, 2), Point(1, 0, 3) };
            points.Sort(new PointComparer(PatternKind.HgOuterToInner));
            Assert.Equal(new double[] { 3, 2, 1 }, points.Select(p => p.PointNumber));
            points.Sort(new PointComparer(PatternKind.XgEndToEnd) { node2 = new Point2d(10, 10) });
            Assert.Equal(new double[] { 1, 3, 2 }, points.Select(p => p.PointNumber));
        }

        [Fact]
        public void RunSegmentCornersLieHalfTheWidthToEachSideOfItsEnds()
        {
            var run = new RunSegment { StartPoint = new Point3d(0, 0, 0), EndPoint = new Point3d(10, 0, 0), Width = 4, StartTrim = 1, EndTrim = 5 };
            Near(new Point3d(1, 0, 0), Point3d.Origin + run.ForwardVector);
            Near(new Point3d(-1, 0, 0), Point3d.Origin + run.BackwardVector);
            Near(new Point3d(0, 3, 0), run.LeftStartCorner);
            Near(new Point3d(0, -3, 0), run.RightStartCorner);
            Near(new Point3d(10, 3, 0), run.LeftEndCorner);
            run.IsExtended = true;
            run.EndTrim = 5;
            Near(new Point3d(10, -8, 0), run.RightEndCorner);
        }

        [Fact]
        public void RunSegmentCornersNeedNoVectorReadFirstAndKeepTheEndTrim()
        {
            var run = new RunSegment { StartPoint = new Point3d(0, 0, 0), EndPoint = new Point3d(10, 0, 0), Width = 4, StartTrim = 1, EndTrim = 5 };
            Near(new Point3d(0, 3, 0), run.LeftStartCorner);
            run.IsExtended = true;
            Near(new Point3d(10, -8, 0), run.RightEndCorner);
        }

        [Fact]
        public void PointTablesHaveTheColumnsOfTheirKindAndNoRowsWithoutTheirResources()
        {
            string Schema(DataTable t) => string.Join(" ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName + ":" + c.DataType.Name));
            Assert.Equal("88232:Double 88251:Double 49615:Double 88278:Double 88295:String 88320:String", Schema(new PointTable(AnchorKind.Standard)));
            Assert.Equal(Schema(new PointTable(AnchorKind.Standard)), Schema(new PointTable("Pipe", 2, AnchorKind.Extended, false, LabelStyle.Style0)));
            Assert.Equal("88339:Double 88346:Double 88369:Double 88392:Double 28933:Boolean 88419:Double 88434:String 88320:String", Schema(new PointTable("P", 2, AnchorKind.Pattern, true)));
            var hanger = new PointTable("Hanger", 2, AnchorKind.Hanger, true);
            Assert.Equal("88457:Double 88346:Double 88369:Double 88474:Double 88278:Double 88493:Int32 88516:Boolean 88419:Double 88295:String 88320:String", Schema(hanger));
            Assert.Equal("Hanger", hanger.TableName);
            Assert.Empty(new PointTable("Pipe", 2, AnchorKind.Standard, false, LabelStyle.Style0).Rows.Cast<DataRow>().Concat(hanger.Rows.Cast<DataRow>()));
            Assert.Empty(new PointTable("Pipe", 2, AnchorKind.Pattern, false, LabelStyle.Style0).Columns.Cast<DataColumn>());
        }

        [Fact]
        public void TimingTableAndSectionCatalogAreNullWithoutTheirHiddenResources()
        {
            Assert.Null(TimingTable.Profile120);
            Assert.Null(TimingTable.ProfileFromConfig);
            Assert.Null(TimingTable.ProfileScaled);
            Assert.Null(SectionCatalog.BaseSections);
            Assert.Null(SectionCatalog.TimberSections);
        }

        [Fact]
        public void MepExportSettingsStartFromTheirDefaultsAndTrimTheLayoutName()
        {
            DateTime before = DateTime.Now;
            var settings = new MepExportSettings();
            Assert.Equal(PatternKind.None, settings.SortMode);
            Assert.Equal(DRADATOR.MEPsystem.DUCT, settings.SystemKind);
            Assert.Equal(144.0, settings.DrawingScale);
            Assert.Equal(-1, settings.SystemIndex);
            Assert.Equal(8000, settings.MaxPoints);
            Assert.Equal(before.Year, settings.StepCount);
            Assert.Equal(before.Month, settings.StartIndex);
            Assert.Equal("89438", settings.PrimaryLayer);
            Assert.Equal("3024", settings.LayoutName);
            settings.LayoutName = "  Level 2  ";
            Assert.Equal("Level 2", settings.LayoutName);
            settings.LayoutName = "";
            Assert.Equal("89239", settings.LayoutName);
        }

        [Fact]
        public void HangerLayoutBuilderListsItsEightSections()
        {
            var sections = new HangerLayoutBuilder().Sections;
            Assert.Equal(new[] { "90163", "90140", "90254", "90196", "32261", "90227", "90273", "90294" }, sections.Select(s => s.Name));
            Assert.Equal(new[] { "90326", "90347" }, sections[0].Layers);
            Assert.Equal(new[] { "90451", "90508", "90368" }, sections[1].Notes);
            Assert.Equal(new[] { "90916", "90916", "90927", "90927", "90927", "90927", "90942", "90985" }, sections.Select(s => s.LayerName));
            Assert.Equal(new[] { "90708", "90368" }, sections[7].Notes);
        }

        [Fact]
        public void HangerDocumentContextLogsBesideTheDrawing()
        {
            Document doc = Application.DocumentManager.Open(File_("points.dwg"), false);
            var context = new HangerDocumentContext(doc);
            var log = (JalreTec.ErrorLog)typeof(HangerDocumentContext).GetField("m_ErrLogger", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(context);
            log.WriteLog("checked");
            Assert.Contains("checked", File.ReadAllText(File_("points.dwg.log")));
        }

        [Fact]
        public void ExcelSessionOpensTheWorkbookAtTheNamedSheet()
        {
            var session = new ExcelSession(File_("spans.xlsx"), "hangers");
            var sheet = (Microsoft.Office.Interop.Excel.Worksheet)typeof(ExcelSession).GetField("worksheet", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(session);
            Assert.Equal("Hangers", sheet.Name);
            session.Dispose();
        }

        [Fact]
        public void ExcelSessionWarnsOfAMissingSheet()
        {
            string output = Run("$x = new App.Singletons.ExcelSession " + File_("spans.xlsx") + " Rods", "dialog OK", "$x.Dispose");
            Assert.Contains("dialog \"\" 88146Rods88167: OK", output);
        }

        [Fact]
        public void DialogsOpenAndCloseUnderTheHost()
        {
            string[] dialogs = { "AboutDialog", "PropertiesDialog", "EntityFilterForm", "MappingForm", "TreeSelectionForm", "MappingDialog doc" };
            string output = Run(dialogs.SelectMany(d => new[] { "$d = new App.Singletons." + d, "$d.ShowDialog", "dialog Cancel" }).ToArray());
            Assert.Equal(dialogs.Length, output.Split('\n').Count(l => l.StartsWith("dialog \"") && l.EndsWith(": Cancel")));
            Assert.Contains("dialog \"33322\": Cancel", output);
            Assert.Contains("keyTextBox=K valueTextBox=V OK\n= OK\nCommand: $m.Pairs\n= {\"K\": \"V\"}",
                Run("$m = new App.Singletons.MappingForm", "$m.ShowDialog", "dialog keyTextBox=K valueTextBox=V OK", "$m.Pairs"));
        }

        [Fact]
        public void MainFormOpensWhateverTheLengthOfTheDomainName()
        {
            Assert.Contains("dialog \"33322\": Cancel", Run("$f = new App.Singletons.MainForm doc 2", "$f.ShowDialog", "dialog Cancel"));
        }
    }
}
