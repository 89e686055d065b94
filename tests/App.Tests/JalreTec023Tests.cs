using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Host;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The jobs of the JalreTec drawing library (023), each run through the host program's AutoCAD entry on the
    /// drawings of Data/JalreTec023 (a plan with layers WALLS, DUCT, LOCKED (locked) and DuctHangerTable, lines 30
    /// and 31 on WALLS, an arc 32 on DUCT at elevation 10, line 33 on LOCKED, hatch 34, and hanger 50 at 20,20,8;
    /// the block drawings RodStrap.dwg and SLEEVE.dwg), checked in what the host prints and in the saved drawing.
    /// </summary>
    public class JalreTec023Tests : IDisposable
    {
        private readonly string home = Directory.GetCurrentDirectory();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "JalreTec023-" + Guid.NewGuid().ToString("N"));

        public JalreTec023Tests()
        {
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Data", "JalreTec023")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            Directory.SetCurrentDirectory(dir);   // the code finds block drawings by names relative to here
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(home);
            Directory.Delete(dir, true);
        }

        /// <summary>Runs the script on plan.dwg through the host; the host saves the drawing back.</summary>
        private static string Run(params string[] script)
        {
            var output = new StringWriter();
            int code = AcadHost.Run(new[] { "plan.dwg" }.Concat(script).ToArray(), output);
            Assert.True(code == 0, output.ToString());
            return output.ToString();
        }

        private static Database Open(string file)
        {
            var db = new Database(false, true);
            db.ReadDwgFile(file, FileShare.Read, true, "");
            return db;
        }

        private static T Get<T>(Database db, string handle) where T : DBObject
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
                return (T)tr.GetObject(db.GetObjectId(false, Handle.Parse(handle), 0), OpenMode.ForRead, true);
        }

        private static T[] InSpace<T>(Database db, string space) where T : Entity
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var table = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var block = (BlockTableRecord)tr.GetObject(table[space], OpenMode.ForRead);
                return block.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<T>().ToArray();
            }
        }

        private static LayerTableRecord Layer(Database db, string name)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                return layers.Has(name) ? (LayerTableRecord)tr.GetObject(layers[name], OpenMode.ForRead) : null;
            }
        }

        private static void Near(Point3d expected, Point3d actual) => Assert.True(expected.DistanceTo(actual) < 1e-9, expected + " <> " + actual);

        [Fact]
        public void XrecordMgrValuesOfEachKindAreReadBackFromTheSavedDrawing()
        {
            Run("$x = new JalreTec.XrecordMgr doc",
                "$x.Dict.Add PipePntNumber 7", "$x.SavePointNumberDictionary",
                "$x.LayerDict.Add DuctLayer \"DUCT|DUCT 2\"", "$x.SaveLayerDictionary",
                "$x.LastLayerDict.Add LastDuctLayer DUCT", "$x.SaveLastLayerDictionary",
                "$x.BlockDict.Add ScaleFactor 48", "$x.SaveBlockOptionsToDatabase",
                "$x.SaveLastStartElevation 12.5", "$x.SaveUserLastTabToDatabase Pipes");

            string read = Run("$x = new JalreTec.XrecordMgr doc", "$x.GetLastNumbers", "$x.GetDuctLayers", "$x.DuctLayers",
                "$x.GetLastLayers", "$x.GetBlockOptions", "$x.GetLastStartElevation", "$x.GetUserLastTab", "$x.GetWallOffset");

            Assert.Contains("= {\"PipePntNumber\": 7}", read);
            Assert.Contains("= [\"DUCT\", \"DUCT 2\"]", read);
            Assert.Contains("= {\"LastDuctLayer\": \"DUCT\"}", read);
            Assert.Contains("= {\"ScaleFactor\": 48}", read);
            Assert.Contains("= 12.5", read);
            Assert.Contains("= \"Pipes\"", read);
            Assert.Contains("$x.GetWallOffset\n= 0\n", read);
        }

        [Fact]
        public void XrecordMgrSavesInADrawingThatHasAnXrefHistoryDictionary()
        {
            File.AppendAllText("plan.dwg", "DBDictionary 60 A key=ADSK_DBCOMMANDS_XREF_HISTORY_DICTIONARY\n");
            Run("$x = new JalreTec.XrecordMgr doc", "$x.SaveLastStartElevation 12.5");

            Assert.Contains("$x.GetLastStartElevation\n= 12.5\n", Run("$x = new JalreTec.XrecordMgr doc", "$x.GetLastStartElevation"));
        }

        [Fact]
        public void DuctHangerTableDrawsItsBomInPaperSpaceAndRefusesAnUpdate()
        {
            string output = Run("$b = new JalreTec.BomList",
                "$i = new JalreTec.DuctHangerItem \"Strap hanger\" 4 0.5 24", "$i.Item S1", "$i.PartNumber Strap", "$b.AddItem $i",
                "$j = new JalreTec.DuctHangerItem \"Trapeze\" 2 0.375 36", "$j.Item T2", "$j.PartNumber HAC-X", "$b.AddItem $j",
                "$t = new JalreTec.DuctHangerTable \"Duct Hangers\" 1,20,0 $b doc", "$t.DrawTable", "$t.UpdateTable");

            Assert.Contains("$t.DrawTable\n= True", output);
            Assert.Contains("Duct Hanger table is static and will not be appending rows.", output);
            Assert.EndsWith("= False", output.Substring(0, output.IndexOf("Changed in the drawing")).TrimEnd());
            Table table = InSpace<Table>(Open("plan.dwg"), BlockTableRecord.PaperSpace).Single();
            Assert.Equal("DuctHangerTable", table.Layer);
            // The part columns follow the part number, not the item label, and each value stands under its heading.
            Assert.Equal(new[] { "Duct Hangers", "Item", "S1", "T2" }, Enumerable.Range(0, 4).Select(r => table.Cells[r, 0].TextString));
            Assert.Equal(new[] { "Item", "Multiplier", "Description", "Length", "RodSize", "Width" }, Enumerable.Range(0, 6).Select(c => table.Cells[1, c].TextString));
            Assert.Equal(new[] { "4", "Strap hanger", "0\"", "1/2\"", "2'-0\"" }, Enumerable.Range(1, 5).Select(c => table.Cells[2, c].TextString));
            Assert.Equal("3'-0\"", table.Cells[3, 3].TextString);
            Assert.Equal(10, table.Width, 9);
        }

        [Fact]
        public void HangerTablesAddUpQuantitiesIntoBomLists()
        {
            string output = Run("$g = new JalreTec.GeneralTable",
                "$a = new JalreTec.DuctHangerItem \"Clevis\" 2 0.5 0", "$a.Tag C4", "$g.AddHangerRow $a",
                "$b = new JalreTec.DuctHangerItem \"Band\" 1 0.375 0", "$b.Tag B2", "$g.AddHangerRow $b",
                "$g.FindHangerRow Clevis", "$g.UpdateQuantity 0 3", "$g.GetHangerList",
                "$r = new JalreTec.RodTable", "$a.ServiceType Duct", "$a.DestMember Beam", "$r.AddHangerRow $a",
                "$r.FindHangerRow DUCT 0.5", "$r.FindHangerRow DUCT 0.375", "$r.UpdateQuantity 0 5", "$r.GetHangerList",
                "$s = new JalreTec.StrapTable", "$c = new JalreTec.DuctHangerItem Strap 4 1 18 24", "$s.AddHangerRow $c",
                "$s.FindHangerRow 1 18 24", "$s.UpdateSupportWidth 0 30", "$s.UpdateQuantity 0 1", "$s.GetHangerList");

            Assert.Contains("$g.FindHangerRow Clevis\n= 0", output);
            string general = output.Substring(output.IndexOf("$g.GetHangerList"));
            Assert.True(general.IndexOf("Quantity=1, Description=\"Band\"") < general.IndexOf("Quantity=5, Description=\"Clevis\""), general);
            Assert.Contains("Tag=\"C4\"", general);
            Assert.Contains("$r.FindHangerRow DUCT 0.5\n= 0", output);
            Assert.Contains("$r.FindHangerRow DUCT 0.375\n= -1", output);
            Assert.Contains("Quantity=7, RodSize=0.5, ServiceType=\"Duct\", DestMember=\"Beam\"", output);
            Assert.Contains("$s.FindHangerRow 1 18 24\n= 0", output);
            Assert.Contains("Quantity=5, Description=\"Strap\", StrapWidth=1, StrapGauge=18, SupportWidth=30", output);
        }

        [Fact]
        public void LayersAreAddedTurnedOffAndErased()
        {
            Run("JalreTec.DwgUtil.AddLayer doc Pipes 4", "JalreTec.DwgUtil.AddLayer doc Sleeves true", "JalreTec.DwgUtil.AddLayer doc Walls2 WALLS",
                "JalreTec.DwgUtil.AddLayer doc Walls2 DUCT", "JalreTec.DwgUtil.LayerOff doc WALLS true", "JalreTec.DwgUtil.LayerOff doc NoSuchLayer true",
                "JalreTec.DwgUtil.LayerErase doc Sleeves");

            Database db = Open("plan.dwg");
            Assert.Equal("PIPES", Layer(db, "pipes").Name);
            Assert.Equal(4, Layer(db, "PIPES").Color.ColorIndex);
            Assert.False(Layer(db, "PIPES").IsPlottable);
            Assert.Equal(3, Layer(db, "Walls2").Color.ColorIndex);
            Assert.True(Layer(db, "WALLS").IsOff);
            Assert.False(Layer(db, "DUCT").IsOff);
            Assert.Null(Layer(db, "Sleeves"));
        }

        [Fact]
        public void GroupsAreFilledFromALayerReadAndErased()
        {
            string output = Run("$g = new Autodesk.AutoCAD.DatabaseServices.Group walls true",
                "JalreTec.DwgUtil.AddGroupToDictionary doc $g WALLGROUP", "JalreTec.DwgUtil.AddEntsToGroup doc WALLS $g",
                "JalreTec.DwgUtil.AddEntsToGroup doc NoSuchLayer $g", "JalreTec.DwgUtil.GetIdsFromGroup doc WALLGROUP",
                "JalreTec.DwgUtil.EraseGroup doc WALLGROUP", "JalreTec.DwgUtil.GetIdsFromGroup doc NoSuchGroup");

            Assert.Contains("AddEntsToGroup doc NoSuchLayer $g\n\nError: NoSuchLayer: no entities on the layer.\n= False", output);
            Assert.Contains("= [AcDbLine 30, AcDbLine 31, AcDbHatch 34]", output);
            Assert.Contains("No group named NoSuchGroup\n= []", output);
            Database db = Open("plan.dwg");
            Assert.Equal(new[] { "32", "33", "50" }, InSpace<Entity>(db, BlockTableRecord.ModelSpace).Select(e => e.Handle.ToString()));
        }

        [Fact]
        public void AGroupGotByItsIdIsFilledWithTheEntitiesOfALayer()
        {
            File.AppendAllText("plan.dwg", "Group 60 B key=WALLGROUP\n");
            string output = Run("$g = JalreTec.DwgUtil.GetGroup doc 60", "JalreTec.DwgUtil.AddEntsToGroup doc WALLS $g");

            Assert.Contains("AddEntsToGroup doc WALLS $g\n= True\n", output);
            Assert.Equal(new[] { "30", "31", "34" }, Get<Group>(Open("plan.dwg"), "60").GetAllEntityIds().Select(id => id.Handle.ToString()));
        }

        [Fact]
        public void GettingTheDimensionIdsOfALayerErasesNothing()
        {
            Assert.Contains("= []", Run("JalreTec.DwgUtil.GetDimObjectIdsOnLayer doc WALLS"));
            Assert.Equal(new[] { "30", "31", "32", "33", "34", "50" }, InSpace<Entity>(Open("plan.dwg"), BlockTableRecord.ModelSpace).Select(e => e.Handle.ToString()));
        }

        [Fact]
        public void EntitiesMoveCopyAndRotateByLayer()
        {
            Run("JalreTec.DwgUtil.MoveEnts doc DUCT 10 1,0,0", "JalreTec.DwgUtil.CopyEnts doc (ArrayList)WALLS 2 0,0,1",
                "JalreTec.DwgUtil.RotateEnts doc (ArrayList)DUCT 60,25,0 1,0,0 0,1,0");

            Database db = Open("plan.dwg");
            Near(new Point3d(60, 25, 10), Get<Arc>(db, "32").Center);
            Near(new Point3d(65, -5, 8), Get<BlockReference>(db, "50").Position);
            Near(new Point3d(64, -5, 8), Get<AttributeReference>(db, "51").Position);
            Assert.Equal(Math.PI / 2, Get<BlockReference>(db, "50").Rotation, 9);
            Line[] walls = InSpace<Line>(db, BlockTableRecord.ModelSpace).Where(l => l.Layer == "WALLS").ToArray();
            Assert.Equal(4, walls.Length);
            Near(new Point3d(100, 50, 2), walls[3].EndPoint);
        }

        [Fact]
        public void EntitiesMoveCopyRotateAndMirrorByIds()
        {
            Run("JalreTec.DwgUtil.MoveEnts doc (ObjectId[])30 5 0,1,0", "JalreTec.DwgUtil.CopyEnts doc (ObjectIdCollection)31 2 0,0,1",
                "JalreTec.DwgUtil.RotateEnts doc (ObjectIdCollection)31 100,0,0 0,1,0 -1,0,0", "JalreTec.DwgUtil.MirrorEnts doc 32 0,25,0 1,0,0");

            Database db = Open("plan.dwg");
            Near(new Point3d(0, 5, 0), Get<Line>(db, "30").StartPoint);
            Near(new Point3d(50, 0, 0), Get<Line>(db, "31").EndPoint);
            Near(new Point3d(100, 50, 2), InSpace<Line>(db, BlockTableRecord.ModelSpace).Last().EndPoint);
            Extents3d arc = Get<Arc>(db, "32").GeometricExtents;
            Near(new Point3d(45, 20, 10), arc.MinPoint);
            Near(new Point3d(55, 25, 10), arc.MaxPoint);
        }

        [Fact]
        public void EntitiesRotateFromOneDirectionToTheSameOrTheOpposite()
        {
            string output = Run("JalreTec.DwgUtil.RotateEnts doc (ArrayList)DUCT 60,25,0 1,0,0 2,0,0",
                "JalreTec.DwgUtil.RotateEnts doc (ObjectIdCollection)31 100,0,0 1,0,0 -1,0,0",
                "JalreTec.DwgUtil.RotateEnts doc (ObjectId[])30 0,0,0 0,1,0 0,-1,0");

            Assert.Equal(3, output.Split(new[] { "\n= True\n" }, StringSplitOptions.None).Length - 1);
            Database db = Open("plan.dwg");
            Near(new Point3d(50, 25, 10), Get<Arc>(db, "32").Center);
            Near(new Point3d(100, -50, 0), Get<Line>(db, "31").EndPoint);
            Near(new Point3d(-100, 0, 0), Get<Line>(db, "30").EndPoint);
        }

        [Fact]
        public void AMoveThatMeetsALockedLayerIsUndoneWhole()
        {
            string output = Run("JalreTec.DwgUtil.MoveEnts doc (ObjectId[])30|33 5 0,1,0");

            Assert.Contains("\n10250\n= False", output);
            Near(new Point3d(100, 0, 0), Get<Line>(Open("plan.dwg"), "30").EndPoint);
        }

        [Fact]
        public void LinesArcsPolygonsAndTextsAreAdded()
        {
            Run("JalreTec.DwgUtil.AddLine doc 0,0,0 5,5,0 Continuous Pipes",
                "$arc = new Autodesk.AutoCAD.Geometry.CircularArc3d 10,10,0 0,0,1 0,1,0 2 0 1.5707963267948966",
                "JalreTec.DwgUtil.AddArc doc $arc Continuous DUCT", "JalreTec.DwgUtil.AddPolygon doc 0,0,0|1,0,0|1,1,0 true WALLS",
                "JalreTec.DwgUtil.AddText doc 3,3,0 WALLS \"Room 101\" 0.25 0 TopLeft");

            Database db = Open("plan.dwg");
            Entity[] added = InSpace<Entity>(db, BlockTableRecord.ModelSpace).Skip(6).ToArray();
            var line = (Line)added[0];
            Assert.Equal("PIPES", line.Layer);
            Assert.Equal(6, Layer(db, "PIPES").Color.ColorIndex);
            Near(new Point3d(5, 5, 0), line.EndPoint);
            var arc = (Arc)added[1];
            Assert.Equal(5, arc.Color.ColorIndex);
            Near(new Point3d(10, 12, 0), arc.StartPoint);
            Near(new Point3d(8, 10, 0), arc.EndPoint);
            var polygon = (Polyline3d)added[2];
            Assert.True(polygon.Closed);
            Near(new Point3d(1, 1, 0), polygon.GeometricExtents.MaxPoint);
            var text = (MText)added[3];
            Assert.Equal("Room 101", text.Contents);
            Assert.Equal(0.25, text.TextHeight);
        }

        [Fact]
        public void BlocksAreInsertedWithTheirAttributes()
        {
            string output = Run("JalreTec.DwgUtil.InsertBlockModel doc 30,30,0 HANGER HANGER.dwg false 90 1 DUCT",
                "JalreTec.DwgUtil.InsertPtBlockMs doc \"\" SLEEVE 40,40,0 2,2,2 SLEEVES P-101 sleeve \"4in sleeve\" 0.3 SLEEVES Role Obj",
                "JalreTec.DwgUtil.InsertPtBlockMs doc \"\" NOBLOCK 40,40,0 1,1,1 SLEEVES P-102 pipe pipe 0 SLEEVES Role Obj",
                "dialog OK");

            Assert.Contains("dialog \"\" NOBLOCK.dwg could not be found!: OK", output);
            Database db = Open("plan.dwg");
            BlockReference[] refs = InSpace<BlockReference>(db, BlockTableRecord.ModelSpace);
            BlockReference hanger = refs[1], sleeve = refs[2];
            Assert.Equal(3, refs.Length);
            Assert.Equal("DUCT", hanger.Layer);
            Assert.Equal(Math.PI / 2, hanger.Rotation, 9);
            var rod = Get<AttributeReference>(db, hanger.AttributeCollection.Single().Handle.ToString());
            Assert.Equal("3/8", rod.TextString);
            Near(new Point3d(29, 30, 0), rod.Position);
            Assert.Equal("SLEEVE", sleeve.Name);
            Assert.Equal("SLEEVES", sleeve.Layer);
            Assert.Equal(2, sleeve.ScaleFactors.X);
            var attributes = sleeve.AttributeCollection.Cast<ObjectId>().Select(id => Get<AttributeReference>(db, id.Handle.ToString())).ToList();
            Assert.Equal(new[] { "POINTSTRING=P-101", "DESC=4in sleeve", "TYPE=sleeve", "LAYER=SLEEVES" }, attributes.Select(a => a.Tag + "=" + a.TextString));
            Assert.All(attributes, a => Assert.Equal(0.3, a.Height));
            Assert.Equal("SLEEVE", sleeve.DynamicBlockReferencePropertyCollection[0].Value);
        }

        [Fact]
        public void InsertBlockMsGivesTheReferenceTheAttributesOfItsBlock()
        {
            Run("JalreTec.DwgUtil.InsertBlockMs doc SLEEVE.dwg \"\" 5,5,0 false");

            Database db = Open("plan.dwg");
            BlockReference sleeve = InSpace<BlockReference>(db, BlockTableRecord.ModelSpace).Single(b => b.Name == "SLEEVE");
            AttributeReference[] attributes = sleeve.AttributeCollection.Cast<ObjectId>().Select(id => Get<AttributeReference>(db, id.Handle.ToString())).ToArray();
            Assert.Equal(new[] { "POINTSTRING", "DESC", "TYPE", "LAYER", "OWNER" }, attributes.Select(a => a.Tag));
            Near(new Point3d(5, 6, 0), attributes[0].Position);
        }

        [Fact]
        public void BlocksReadFromAFullPathAreDefinedUnderTheirBlockName()
        {
            string output = Run("JalreTec.DwgUtil.InsertBlockModel doc 10,10,0 RodStrap " + dir + "/RodStrap.dwg false 0 1 DUCT",
                "JalreTec.DwgUtil.InsertPtBlockMs doc " + dir + "/ SLEEVE 40,40,0 1,1,1 SLEEVES P-101 sleeve desc 0 SLEEVES Role Obj");

            Assert.Contains("= OK", output);
            Database db = Open("plan.dwg");
            Assert.Equal(new[] { "HANGER", "RodStrap", "SLEEVE" }, InSpace<BlockReference>(db, BlockTableRecord.ModelSpace).Select(b => b.Name));
        }

        [Fact]
        public void ABlockInsertedExplodedLeavesItsEntitiesAndNoReference()
        {
            Run("JalreTec.DwgUtil.InsertBlockModel doc 30,30,0 HANGER HANGER.dwg true 0 1 DUCT");

            Database db = Open("plan.dwg");
            Assert.Equal(new[] { "50" }, InSpace<BlockReference>(db, BlockTableRecord.ModelSpace).Select(b => b.Handle.ToString()));
            Line part = InSpace<Line>(db, BlockTableRecord.ModelSpace).Last();
            Near(new Point3d(29, 30, 0), part.StartPoint);
            Near(new Point3d(31, 30, 0), part.EndPoint);
        }

        [Fact]
        public void ARodStrapHangerGetsItsAttributesAndDynamicProperties()
        {
            Run("JalreTec.DwgUtil.AddBlockRodStrap 1 0,0,0 10,0,0 20 0 RodStrap RodStrap.dwg doc 3/8 HS-1 0.375 HANGERS");

            Database db = Open("plan.dwg");
            BlockReference strap = InSpace<BlockReference>(db, BlockTableRecord.ModelSpace).Single(b => b.Name == "RodStrap");
            Assert.Equal("HANGERS", strap.Layer);
            Near(new Point3d(5.188, 0, 0), strap.Position);
            Assert.True((strap.Normal - Vector3d.YAxis).Length < 1e-9, strap.Normal.ToString());
            Assert.Equal(new[] { "ROD=3/8", "P/N=HS-1" }, strap.AttributeCollection.Cast<ObjectId>().Select(id => Get<AttributeReference>(db, id.Handle.ToString())).Select(a => a.Tag + "=" + a.TextString));
            Assert.Equal(new[] { "DISTANCE1=11.624", "JIM-DIAMETER=0.1875", "DIST ANGLE=0.812", "JIM-RODLENGTH=19.8125", "VISIBILITY=0" },
                strap.DynamicBlockReferencePropertyCollection.Select(p => p.ToString()));
        }

        [Fact]
        public void CreateDxfCleansTheDrawingWritesTheFileAndSendsItsCommands()
        {
            string output = Run("JalreTec.DwgUtil.CreateDxf doc false " + dir + "/ out",
                "dialog OK", "dialog OK", "dialog OK", "dialog Yes", "dialog OK", "dialog No", "dialog OK", "dialog OK",
                "JalreTec.DwgUtil.DxfOut doc " + dir + "/ copy", "JalreTec.DwgUtil.DxfOut doc " + dir + "/ copy", "dialog No");

            Assert.Contains("SendCommandLB: -HATCHGENERATEBOUNDARY^CN^C\n", output);
            Assert.Contains("SendCommandLB: explode^Call^C^C\n", output);
            Assert.Contains("SendCommandLB: Qsave^C\n", output);
            Assert.Contains("dialog \"\" The DXF file was created.: OK", output);
            Assert.Contains("DxfOut doc " + dir + "/ copy\n= True", output);
            Assert.Contains("Overwrite existing files?: No\n= False", output);
            Assert.Equal("# DXF AC1009", File.ReadLines("out.dxf").First());
            Database dxf = Open("out.dxf");
            Assert.Empty(InSpace<Hatch>(dxf, BlockTableRecord.ModelSpace));
            Near(new Point3d(100 / 12.0, 0, 0), Get<Line>(dxf, "30").EndPoint);
            Assert.False(Layer(dxf, "LOCKED").IsLocked);
            Assert.Null(Layer(dxf, "DuctHangerTable"));
            Assert.True(File.Exists("copy.dxf"));
        }

        [Fact]
        public void AnElevationIsPickedFromAnEntityAPointOrTyped()
        {
            string output = Run("JalreTec.DwgUtil.PromptForElevation 0 _ 0 _ doc duct start", "99", "32",
                "JalreTec.DwgUtil.PromptForElevation 0 _ 1 _ doc duct end", "1,2,7.5",
                "JalreTec.DwgUtil.PromptForElevation 4.5 _ 2 _ doc duct end", "Point", "Type", "high", "1'-6\"",
                "JalreTec.DwgUtil.PromptForElevation 4.5 _ 2 _ doc duct end", "",
                "JalreTec.DwgUtil.PromptForElevation 4.5 _ 0 _ doc duct end", "^C");

            string[] runs = output.Split(new[] { "Command: " }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Contains("Invalid input: 99", runs[0]);
            Assert.Contains("  elev = 10\n  outElevPickType = 0\n= True", runs[0]);
            Assert.Contains("  elev = 7.5\n  outElevPickType = 1\n= True", runs[1]);
            Assert.Contains("Not an elevation.", runs[2]);
            Assert.Contains("  elev = 18\n  outElevPickType = 2\n= True", runs[2]);
            Assert.Contains("  elev = 4.5\n", runs[3]);
            Assert.Contains("  elev = NaN\n  outElevPickType = 0\n= False", runs[4]);
        }

        [Fact]
        public void ADrawingIsScaledAboutItsBasePointSkippingLockedLayersUnlessUnlocked()
        {
            string output = Run("JalreTec.ScaleBase.ProcessDbScaleChange db 12 100,0,0 false false");

            Assert.Contains("= 5\n", output);
            Database db = Open("plan.dwg");
            Near(new Point3d(-1100, 0, 0), Get<Line>(db, "30").StartPoint);
            Near(new Point3d(100, 600, 0), Get<Line>(db, "31").EndPoint);
            Near(new Point3d(0, 60, 0), Get<Line>(db, "33").StartPoint);
            Assert.Equal(12, Get<BlockReference>(db, "50").ScaleFactors.X, 9);
            Assert.Equal(3, Get<AttributeReference>(db, "51").Height, 9);

            Assert.Contains("= 6\n", Run("JalreTec.ScaleBase.ProcessDbScaleChange db 2 0,0,0 false true"));
            db = Open("plan.dwg");
            Assert.False(Layer(db, "LOCKED").IsLocked);
            Near(new Point3d(0, 120, 0), Get<Line>(db, "33").StartPoint);
        }

        [Fact]
        public void AnnotationScalesAreAddedAndDeleted()
        {
            string output = Run("$s = new JalreTec.AnnotScale 0.25 12 \"1/4in = 1ft\"", "$s.AddScale doc", "$s.AddScale doc",
                "$m = db.ObjectContextManager", "$c = $m.GetContextCollection ACDB_ANNOTATIONSCALES_", "$c.GetContext \"1/4in = 1ft\"",
                "JalreTec.AnnotScale.DeleteAll doc", "$c.GetContext \"1/4in = 1ft\"");

            Assert.Contains("$s.AddScale doc\n= True\nCommand: $s.AddScale doc\n= True", output);
            Assert.Contains("GetContext \"1/4in = 1ft\"\n= AcDbAnnotationScale", output);
            Assert.Contains("Erased 1 annotation scale\n", output);
            Assert.EndsWith("= null", output.Substring(0, output.IndexOf("Changed in the drawing")).TrimEnd());
            Assert.Equal("1:1", Get<AnnotationScale>(Open("plan.dwg"), "18").Name);
        }

        [Fact]
        public void ReferencedByFindsWhatPointsAtALayerAndWhatOwnsIt()
        {
            string output = Run("$tr = db.TransactionManager.StartTransaction", "$r = new JalreTec.ReferencedBy 20 $tr",
                "$r.MHardPointerIds", "$r.MHardOwnershipIds", "$r = new JalreTec.ReferencedBy 40 $tr", "$r.MHardPointerIds", "$tr.Commit");

            Assert.Contains("$r.MHardPointerIds\n= [AcDbLine 30, AcDbLine 31, AcDbHatch 34]", output);
            Assert.Contains("$r.MHardOwnershipIds\n= [AcDbLayerTable 2]", output);
            Assert.Contains("$r.MHardPointerIds\n= [AcDbBlockReference 50]", output);
        }

        [Fact]
        public void LayerSelectPicksLayersInMode0AndOneValueInMode20()
        {
            string output = Run("$a = new Autodesk.AutoCAD.DatabaseServices.TypedValue 0 INSERT",
                "JalreTec.DwgUtil.AddLayersToFilter $a WALLS false", "dialog chkBoxLayerList=WALLS|DUCT btnOk",
                "JalreTec.DwgUtil.RequestDrawingUnits", "dialog singleLayerListBox=Feet",
                "JalreTec.DwgUtil.RequestDrawingUnits");

            Assert.Contains("dialog \"Select Layers\": chkBoxLayerList=WALLS|DUCT btnOk\n  curLay = [\"WALLS\"]\n" +
                "= [(-4,<OR), (0,INSERT), (-4,<OR), (8,WALLS), (8,DUCT), (-4,OR>), (-4,OR>)]", output);
            Assert.Contains("dialog \"What are the drawing units?\": singleLayerListBox=Feet\n= Feet", output);
            Assert.Contains("dialog \"What are the drawing units?\": (no answer, cancelled)\n= Undefined", output);
        }

        [Fact]
        public void AttributesOfABlockNestedInAnotherAreNumberedOnceForAllItsReferences()
        {
            File.AppendAllText("plan.dwg", "BlockTableRecord 60 1 name=OUTER\nBlockReference 61 60 block=40\nAttributeReference 62 61 tag=RODSIZE textString=3/8\n" +
                "BlockReference 63 D block=60 position=10,10,0\nBlockReference 64 D block=60 position=20,10,0\n");

            Assert.Contains("\n= 2\n", Run("JalreTec.DwgUtil.UpdateAttributesInDatabase db HANGER RODSIZE 1 true false 1"));
            Database db = Open("plan.dwg");
            Assert.Equal("1", Get<AttributeReference>(db, "51").TextString);
            Assert.Equal("2", Get<AttributeReference>(db, "62").TextString);
        }

        [Fact]
        public void APolygonsPointsGoRoundItsBase()
        {
            Assert.Contains("= [(-1,1,0), (-1,-1,0), (1,-1,0), (1,0.999999999999999,0)]", Run("JalreTec.DwgUtil.SetPolygonPts 4 0,0,0 2"));
        }

        [Fact]
        public void AttachingAnAnnotationScaleMakesTheEntityAnnotative()
        {
            Run("$s = new JalreTec.AnnotScale 0.25 12 \"1/4in = 1ft\"", "$s.AttachScale doc 51");

            Assert.Equal(AnnotativeStates.True, Get<AttributeReference>(Open("plan.dwg"), "51").Annotative);
        }

        [Fact]
        public void TextIsFormattedAndMeasuresRoundedToTheInch()
        {
            string output = Run("JalreTec.GTPutils.FormatText \"4%%c sleeve {0}\"", "JalreTec.GTPutils.FormatText \"90%%d bend\"",
                "JalreTec.GTPutils.RoundToNearestInch 12.5", "JalreTec.GTPutils.RoundToNearestInch 12.4");

            Assert.Contains("= \"4DIA SLEEVE DIA\"", output);
            Assert.Contains("= \"90%%D BEND\"", output);
            Assert.Contains("12.5\n= 13\n", output);
            Assert.Contains("12.4\n= 12\n", output);
        }

        [Fact]
        public void CommandsAndLispCallsReachTheCommandLineAsTypedValues()
        {
            string output = Run("JalreTec.CommandLine.Command \"_.LINE|(Point3d)0,0,0|(Point3d)5,5,0|(Int16)3|\"",
                "JalreTec.AcedInvoke.InvokeLisp \"c:hanger|(Double)2.5\"");

            Assert.Contains("acedCmd: (5005,_.LINE) (5009,(0,0,0)) (5009,(5,5,0)) (5003,3) (5005,)\n= 5100", output);
            Assert.Contains("acedInvoke: (5005,c:hanger) (5001,2.5)\n= null", output);
        }
    }
}
