using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Autodesk.Navisworks.Api;
using Xunit;

namespace App.Tests
{
    public class NavisAppTests
    {
        private static readonly string DataFolder = Path.Combine(Path.GetDirectoryName(typeof(NavisAppTests).Assembly.Location), "..", "..", "..", "Data", "Navis");

        // Runs the host program's Navisworks entry as "Host navis <document> <screen...> --close" and returns its exit code and output.
        private static (int, string) RunHost(params string[] screen)
        {
            List<string> args = new List<string> { "navis", Path.Combine(DataFolder, "plant.txt") };
            args.AddRange(screen);
            args.Add("--close");
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                MethodInfo main = Type.GetType("Host.Program, Host").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                return ((int)main.Invoke(null, new object[] { args.ToArray() }), output.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void MainFormListsTheDocumentsSelectionSetsAndShowsTheTolerance()
        {
            (int exitCode, string output) = RunHost("main", "250");

            Assert.Equal(0, exitCode);
            Assert.Contains("INPUT_comboBox: Plant Level 1.nwd [Supply runs | Return runs | Pipes | Sleeves E1]", output);
            Assert.Contains("tol_textBox1: " + 250d.ToString(ResourceLoader.Message(14002)), output);
            Assert.Contains("24 named controls", output);
        }

        [Theory]
        [InlineData("tree", "TreeDialog", 18)]
        [InlineData("options", "OptionsForm", 56)]
        [InlineData("palette", "PaletteForm", 257)]
        public void ScreenOpensWithEachDeclaredControl(string screen, string form, int controls)
        {
            (int exitCode, string output) = RunHost(screen);

            Assert.Equal(0, exitCode);
            Assert.Contains(form + " \"\" closed: Cancel", output);
            Assert.Contains(controls + " named controls", output);
        }

        [Fact]
        public void AboutFormShowsTheAssemblyAttributes()
        {
            (int exitCode, string output) = RunHost("about");

            Assert.Equal(0, exitCode);
            Assert.Contains("AboutForm \"SYMELOR\" closed", output);
            Assert.Contains("labelVersion: 1.1001.2019.313", output);
            Assert.Contains("labelCopyright: Copyright ©  2014", output);
        }

        [Fact]
        public void PointsConvertInchesToFeetAndMetres()
        {
            ControlPoint control = new ControlPoint { Easting = 120, Northing = 240, Elevation = 36 };
            MepPoint mep = new MepPoint(new Point3D(120.00049, 240, 36));

            Assert.Equal(new[] { 10d, 20d, 3d }, new[] { control.EastingToDecimalFeet, control.NorthingToDecimalFeet, control.ElevationToDecimalFeet });
            Assert.Equal(3.048, control.EastingToDecimalMeters, 12);
            Assert.Equal(6.096, control.NorthingToDecimalMeters, 12);
            Assert.Equal(120.0, mep.Easting);
            Assert.Equal(new[] { 10d, 20d, 3d }, new[] { mep.EastingToDecimalFeet, mep.NorthingToDecimalFeet, mep.ElevationToDecimalFeet });
            Assert.Equal(3.048, mep.EastingToDecimalMeters, 12);
            Assert.Equal(6.096, mep.NorthingToDecimalMeters, 12);
        }

        [Fact]
        public void PointsSortByTheirSortKey()
        {
            try
            {
                List<ControlPoint> controls = new List<ControlPoint> { new ControlPoint { PointNumber = 1 }, new ControlPoint { PointNumber = 3 }, new ControlPoint { PointNumber = 2 } };
                ControlPoint.SortingBy = SortKey.ByNumber;
                controls.Sort();
                Assert.Equal(new[] { 3d, 2d, 1d }, controls.ConvertAll(p => p.PointNumber));

                ControlPoint.SortingBy = SortKey.None;
                ControlPoint west = new ControlPoint { Easting = 10, Northing = 5 };
                controls = Enumerable.Range(1, 20).Select(i => new ControlPoint { Easting = i }).ToList();
                controls.Sort();
                Assert.Equal(Enumerable.Range(1, 20).Reverse().Select(i => (double)i), controls.Select(p => p.Easting));
                Assert.Equal(1, west.CompareTo(new ControlPoint { Easting = 10, Northing = 9 }));
                Assert.Equal("67146", Assert.Throws<ArgumentNullException>(() => west.CompareTo(null)).ParamName);

                List<MepPoint> meps = new List<MepPoint> { new MepPoint(new Point3D(), "DUCT", 1), new MepPoint(new Point3D(), "SLEEVE", 1), new MepPoint(new Point3D(), "PIPE", 1) };
                MepPoint.SortingBy = SortKey.ByLocation;
                meps.Sort();
                Assert.Equal(new[] { "SLEEVE", "PIPE", "DUCT" }, meps.ConvertAll(p => p.Type));
                Assert.Equal(new[] { 1d, 1d, 1d }, meps.ConvertAll(p => p.Scale));

                MepPoint.SortingBy = SortKey.None;
                meps = Enumerable.Range(1, 20).Select(i => new MepPoint(new Point3D(i, 0, 0))).ToList();
                meps.Sort();
                Assert.Equal(Enumerable.Range(1, 20).Reverse().Select(i => (double)i), meps.Select(p => p.Easting));
            }
            finally
            {
                ControlPoint.SortingBy = SortKey.ByNumber;
                MepPoint.SortingBy = SortKey.ByNumber;
            }
        }

        [Fact]
        public void OutputFolderIsNormalizedOrFallsBackWhenEmpty()
        {
            ExportSettings settings = new ExportSettings();
            string folder = Path.Combine(Path.GetTempPath(), "exports");

            settings.OutputFolder = Path.Combine(folder, "..", "exports") + Path.DirectorySeparatorChar + Path.DirectorySeparatorChar;
            Assert.Equal(folder + Path.DirectorySeparatorChar, settings.OutputFolder);
            settings.OutputFolder = "";
            Assert.Equal("66891", settings.OutputFolder);
        }

        [Fact]
        public void ContentIsFetchedOnceWhileADocumentIsOpen()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/content/";
            probe.Stop();
            int requests = 0;
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                new Thread(() =>
                {
                    while (server.IsListening)
                    {
                        try
                        {
                            HttpListenerContext context = server.GetContext();
                            byte[] body = Encoding.UTF8.GetBytes("content " + Interlocked.Increment(ref requests));
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                        catch (Exception) { return; }
                    }
                }) { IsBackground = true }.Start();
                ContentSettings settings = (ContentSettings)ContentSettings.Instance;
                settings.SourceUri = url;
                try
                {
                    Autodesk.Navisworks.Api.Application.ActiveDocument = null;
                    Assert.False(settings.IsAvailable);
                    Assert.Equal("", settings.LoadedContent);
                    Autodesk.Navisworks.Api.Application.ActiveDocument = new Document { Title = "Empty" };
                    Assert.False(settings.IsAvailable);
                    Assert.Equal(0, requests);

                    Autodesk.Navisworks.Api.Application.ActiveDocument = new Document { Title = "Plant", FileName = "plant.nwd" };
                    Assert.Equal("Plant", settings.ActiveDocumentName);
                    Assert.Equal("content 1", settings.LoadedContent);
                    Assert.Equal("content 1", settings.LoadedContent);
                    Assert.Equal(1, requests);
                }
                finally
                {
                    Autodesk.Navisworks.Api.Application.ActiveDocument = null;
                }
            }
        }
    }
}
