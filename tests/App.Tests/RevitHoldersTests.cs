using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using App.Holders;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using PelviDex;
using Xunit;

namespace App.Tests
{
    /// <summary>004's App.Holders joined to the built add-in: the request handler and its markers, the selection filters, the mouse hook.</summary>
    public class RevitHoldersTests
    {
        private static readonly string Layout = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "Data", "RevitHolders", "layout.xml");

        private static UIApplication Open(out Document document)
        {
            var ui = new UIApplication(new Application());
            document = ui.OpenAndActivateDocument(Layout).Document;
            return ui;
        }

        private static ISelectionFilter Filter(string name)
        {
            var none = new List<string>();
            switch (name)
            {
                case "WallSelectionFilter": return new WallSelectionFilter(none);
                case "WallSelectionFilter named": return new WallSelectionFilter(new List<string> { "Storefront" });
                case "WallFoundationFloorPartFilter": return new WallFoundationFloorPartFilter(none);
                case "WallFoundationFloorPartFilter named": return new WallFoundationFloorPartFilter(new List<string> { "Slab 150", "Footing 600" });
                case "CeilingFloorPartFilter": return new CeilingFloorPartFilter(none);
                case "CeilingFloorPartFilter named": return new CeilingFloorPartFilter(new List<string> { "Ceiling 600" });
                case "PartNameFilter family and type": return new PartNameFilter(new List<string> { "Floor15471Slab 150" }, none);
                case "PartNameFilter description": return new PartNameFilter(none, new List<string> { 0.25.ToString() });
                case "FamilyInstanceFilter": return new FamilyInstanceFilter(none);
                case "FamilyInstanceFilter named": return new FamilyInstanceFilter(new List<string> { "Marker B" });
                case "RoomFilter": return new RoomFilter();
                case "GridFilter": return new GridFilter();
                case "ModelCurveKindFilter 0": return new ModelCurveKindFilter(0);
                case "ModelCurveKindFilter 7": return new ModelCurveKindFilter(7);
                case "PipeFilter": return new PipeFilter();
                case "PipeFilter shorter": return new PipeFilter(10, -1);
                case "PipeFilter named and longer": return new PipeFilter(new List<string> { "Copper", "Steel" }, -1, 5);
                case "FabricationPartFilter": return new FabricationPartFilter();
                case "FabricationPartFilter not design-to-order and shorter": return new FabricationPartFilter(null, 10, -1, false);
                case "FabricationPartFilter named": return new FabricationPartFilter(new List<string> { "Rectangular15471Straight" }, -1, -1, false);
                case "FabricationPartFilter longer": return new FabricationPartFilter(null, -1, 20);
                case "FabricationPartExclusionFilter": return new FabricationPartExclusionFilter();
                case "FabricationPartExclusionFilter named": return new FabricationPartExclusionFilter(new List<string> { "Tray15471Bend" });
                case "FabricationCategoryFilter": return new FabricationCategoryFilter();
                case "FabricationCategoryFilter named": return new FabricationCategoryFilter(new List<string> { "Tray15471Bend" });
                case "FabricationCategoryFilter other names": return new FabricationCategoryFilter(new List<string> { "Rod" });
                case "ConduitFilter": return new ConduitFilter();
                case "ConduitFilter shorter": return new ConduitFilter(10, -1);
                case "ConduitRunFilter between": return new ConduitRunFilter(20, 10);
                case "CableTrayFilter": return new CableTrayFilter();
                case "CableTrayFilter longer": return new CableTrayFilter(-1, 10);
                case "DuctFilter": return new DuctFilter();
                case "DuctFilter shorter": return new DuctFilter(10, -1);
            }
            return new DuctFilter(-1, 10);
        }

        [Theory]
        [InlineData("WallSelectionFilter", "52")]
        [InlineData("WallSelectionFilter named", "")]
        [InlineData("WallFoundationFloorPartFilter", "55 58 60 61")]
        [InlineData("WallFoundationFloorPartFilter named", "55 58 60")]
        [InlineData("CeilingFloorPartFilter", "55 56 62")]
        [InlineData("CeilingFloorPartFilter named", "56 62")]
        [InlineData("PartNameFilter family and type", "60")]
        [InlineData("PartNameFilter description", "61")]
        [InlineData("FamilyInstanceFilter", "30")]
        [InlineData("FamilyInstanceFilter named", "")]
        [InlineData("RoomFilter", "70")]
        [InlineData("GridFilter", "11")]
        [InlineData("ModelCurveKindFilter 0", "71 72 73 74")]
        [InlineData("ModelCurveKindFilter 7", "72 73")]
        [InlineData("PipeFilter", "41 43")]
        [InlineData("PipeFilter shorter", "43")]
        [InlineData("PipeFilter named and longer", "41")]
        [InlineData("FabricationPartFilter", "81")]
        [InlineData("FabricationPartFilter not design-to-order and shorter", "80")]
        [InlineData("FabricationPartFilter named", "80")]
        [InlineData("FabricationPartFilter longer", "")]
        [InlineData("FabricationPartExclusionFilter", "82")]
        [InlineData("FabricationPartExclusionFilter named", "")]
        [InlineData("FabricationCategoryFilter", "83")]
        [InlineData("FabricationCategoryFilter named", "83")]
        [InlineData("FabricationCategoryFilter other names", "")]
        [InlineData("ConduitFilter", "42")]
        [InlineData("ConduitFilter shorter", "")]
        [InlineData("ConduitRunFilter between", "44")]
        [InlineData("CableTrayFilter", "45")]
        [InlineData("CableTrayFilter longer", "")]
        [InlineData("DuctFilter", "40 46")]
        [InlineData("DuctFilter shorter", "46")]
        [InlineData("DuctFilter longer", "40")]
        public void SelectionFilterTakesTheElementsOfItsKind(string name, string expected)
        {
            Open(out Document document);
            ISelectionFilter filter = Filter(name);

            string taken = string.Join(" ", new FilteredElementCollector(document).Where(filter.AllowElement).Select(e => e.Id));

            Assert.Equal(expected, taken);
            Assert.True(filter.AllowReference(null, XYZ.Zero));
        }

        [Fact]
        public void RaisedRequestPlacesMarkersOnThePickedPointsUnderTheCursor()
        {
            UIApplication ui = Open(out Document document);
            RevitMainApp.LayoutCache = new ExternalRequestHandler();
            ExternalEvent layoutEvent = ExternalEvent.Create(RevitMainApp.LayoutCache);

            // Nothing in the code sets a request: raised as it stands, the handler does nothing.
            Assert.Equal(ExternalEventRequest.Accepted, layoutEvent.Raise());
            Assert.Equal(new[] { "40058" }, ExternalEvent.RunPending(ui));

            // As the caller that is not in the code would: the picked points, the click on the view, the request.
            Guid duct = Guid.NewGuid(), pipe = Guid.NewGuid(), conduit = Guid.NewGuid();
            ExternalRequestHandler handler = RevitMainApp.LayoutCache;
            handler.pickedElementIds = new List<LayoutPointData>
            {
                new LayoutPointData { Element = document.GetElement(new ElementId(40)), SharedParameterGuid = duct },
                new LayoutPointData { Element = document.GetElement(new ElementId(41)), SharedParameterGuid = pipe },
                new LayoutPointData { Element = document.GetElement(new ElementId(42)), SharedParameterGuid = conduit },
            };
            var found = new List<List<Guid>>();
            handler.callback = found.Add;
            typeof(RequestState).GetField("value", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(handler.State, (int)RequestKind.PlaceMarkers);

            foreach (var click in new[] { new System.Drawing.Point(200, 100), new System.Drawing.Point(300, 300), new System.Drawing.Point(700, 200) })
            {
                handler.hitPoint = click;   // (10, 15) ft: the duct; (15, 5) ft: the pipe; (35, 10) ft: nothing
                layoutEvent.Raise();
                ExternalEvent.RunPending(ui);
            }

            Assert.Equal(2, found.Count);
            Assert.Equal(new[] { duct }, found[0]);
            Assert.Equal(new[] { pipe }, found[1]);
        }

        [Fact]
        public void MouseHookNeedsWindowsHooksAndTellsItsListenersWhatTheMouseDid()
        {
            Exception hook = Assert.ThrowsAny<Exception>(() => new MouseHook());
            Assert.True(hook is DllNotFoundException || hook is EntryPointNotFoundException, hook.ToString());

            // The hook procedure, called as Windows would call it on a hook that could not be set here.
            var mouse = (MouseHook)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MouseHook));
            var told = new List<string>();
            mouse.LeftButtonDown += p => told.Add("left down " + p);
            mouse.RightButtonUp += p => told.Add("right up " + p);
            mouse.MouseWheel += (p, d) => told.Add("wheel " + d + " " + p);
            MethodInfo procedure = typeof(MouseHook).GetMethod("edy", BindingFlags.NonPublic | BindingFlags.Instance);
            Type message = typeof(MouseHook).GetNestedType("MouseHookStruct", BindingFlags.NonPublic);
            foreach (var (code, data) in new[] { (0x201, 0), (0x205, 0), (0x20A, -120 << 16), (0x20A, 120 << 16), (0x200, 0) })
            {
                object hookStruct = Activator.CreateInstance(message);
                message.GetField("Location").SetValue(hookStruct, new System.Drawing.Point(12, 34));
                message.GetField("MouseData").SetValue(hookStruct, data);
                var call = Assert.Throws<TargetInvocationException>(() => procedure.Invoke(mouse, new[] { 0, code, hookStruct }));
                Assert.True(call.InnerException is DllNotFoundException || call.InnerException is EntryPointNotFoundException);
            }
            Assert.Equal(new[] { "left down {X=12,Y=34}", "right up {X=12,Y=34}", "wheel Down {X=12,Y=34}", "wheel Up {X=12,Y=34}" }, told);
        }
    }
}
