using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Xml;
using JalreTec;
using Microsoft.Win32;
using Xunit;

namespace App.Tests
{
    public class JalreTec008Tests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "JalreTec008Tests-" + Guid.NewGuid().ToString("N"));

        public JalreTec008Tests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        private static List<TrimSupp.PointRec> TrimblePoints()
        {
            return new List<TrimSupp.PointRec>
            {
                new TrimSupp.PointRec { Pointstring = "S-101", Description = "Sleeve 4in", Layer = "Sleeves", X = 12.5, Y = -3.25, Z = 9.75 },
                new TrimSupp.PointRec { Pointstring = "H-7", Description = "Hanger", Layer = "Hangers", X = 100, Y = 200.125, Z = 0 },
                new TrimSupp.PointRec { Pointstring = "S-102", Description = "Sleeve 6in", Layer = "Sleeves", X = -0.5, Y = 4, Z = 10.5 },
            };
        }

        private static List<string> Expected(List<TrimSupp.PointRec> points)
        {
            return points.Select(p => p.Pointstring + "," + p.X + "," + p.Y + "," + p.Z + "," + p.Description).ToList();
        }

        [Fact]
        public void TflPointsOverTwoLayersReadBackFromTheWrittenFile()
        {
            string file = Path.Combine(dir, "layout.tfl");
            Assert.True(TrimSupp.WriteTFL(file, TrimblePoints()));
            Assert.True(new FileInfo(file).Length > 0);

            Assert.Equal(Expected(TrimblePoints()), TrimSupp.ReadTFL(file));
        }

        [Fact]
        public void MepPointsOverTwoLayersReadBackFromTheWrittenFile()
        {
            string file = Path.Combine(dir, "layout.mep");
            Assert.True(TrimSupp.WriteMEP(file, TrimblePoints(), 3));

            Assert.Equal(Expected(TrimblePoints()), TrimSupp.ReadMEP(file));
        }

        [Fact]
        public void MepLastErrorComesBackAsTextInTheCallersBuffer()
        {
            MEPFileAPI.TLInit();
            var record = new MEPFileAPI.TL_FILEREC();
            MEPFileAPI.H_TLFILE hFile = MEPFileAPI.TLOpen(Path.Combine(dir, "missing.mep"), ref record, (UIntPtr)System.Runtime.InteropServices.Marshal.SizeOf(record));
            var text = new System.Text.StringBuilder(256);

            Assert.Equal(MEPFileAPI.TL_ERROR_CODE.TL_CouldNotOpenFile, MEPFileAPI.TLGetError(hFile, text, (UIntPtr)text.Capacity));
            Assert.Equal("Trimble Layout error 3", text.ToString());
            MEPFileAPI.TLExit();
        }

        [Fact]
        public void PointFilesThatCannotBeCreatedFailAndMissingOnesReadEmpty()
        {
            Assert.False(TrimSupp.WriteTFL(Path.Combine(dir, "no-such-folder", "layout.tfl"), TrimblePoints()));
            Assert.False(TrimSupp.WriteMEP(Path.Combine(dir, "no-such-folder", "layout.mep"), TrimblePoints(), 1));
            Assert.Empty(TrimSupp.ReadTFL(Path.Combine(dir, "missing.tfl")));
            Assert.Empty(TrimSupp.ReadMEP(Path.Combine(dir, "missing.mep")));
        }

        [Fact]
        public void PointFilesKeepDotDecimalsUnderACommaCulture()
        {
            string tfl = Path.Combine(dir, "layout.tfl"), mep = Path.Combine(dir, "layout.mep"), xml = Path.Combine(dir, "points.xml");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.True(TrimSupp.WriteTFL(tfl, TrimblePoints()));
                Assert.True(TrimSupp.WriteMEP(mep, TrimblePoints(), 3));
                Assert.Equal(xml, HeXMLSupp.writeXML(xml, HeXmlPoints(), false, 1));

                Assert.Equal("S-101,12.5,-3.25,9.75,Sleeve 4in", TrimSupp.ReadTFL(tfl)[0]);
                Assert.Equal("S-101,12.5,-3.25,9.75,Sleeve 4in", TrimSupp.ReadMEP(mep)[0]);
                Assert.Equal("2.5 1.5 3", Load(xml).GetElementsByTagName("CgPoint")[0].InnerText);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private static List<HeXMLSupp.PointRec> HeXmlPoints()
        {
            return new List<HeXMLSupp.PointRec>
            {
                new HeXMLSupp.PointRec { Pointstring = "P1", Description = "Sleeve", PType = "Sleeves", Role = "Stake Out", X = 1.5, Y = 2.5, Z = 3 },
                new HeXMLSupp.PointRec { Pointstring = "P2", Description = "Wall corner", PType = "Control", Role = "Monument", X = -4, Y = 5, Z = 6.25 },
            };
        }

        private static XmlDocument Load(string file)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            return doc;
        }

        [Fact]
        public void HeXmlInFeetKeepsImperialUnitsPointsAndPointCodes()
        {
            string file = Path.Combine(dir, "points.xml");
            Assert.Equal(file, HeXMLSupp.writeXML(file, HeXmlPoints(), false, 1));

            XmlDocument doc = Load(file);
            Assert.Equal(0, doc.GetElementsByTagName("Metric").Count);
            Assert.Equal("foot", ((XmlElement)doc.GetElementsByTagName("Imperial")[0]).GetAttribute("linearUnit"));
            var cg = doc.GetElementsByTagName("CgPoint").Cast<XmlElement>().ToList();
            Assert.Equal(new[] { "P1", "P2" }, cg.Select(e => e.GetAttribute("name")));
            Assert.Equal(new[] { "to stake out", "control point" }, cg.Select(e => e.GetAttribute("role")));
            Assert.Equal(new[] { "2.5 1.5 3", "5 -4 6.25" }, cg.Select(e => e.InnerText));
            var codes = doc.GetElementsByTagName("PointCode").Cast<XmlElement>().ToList();
            Assert.Equal(new[] { "Sleeve", "Wall corner" }, codes.Select(e => e.GetAttribute("code")));
            Assert.Equal(new[] { "Sleeves", "Control" }, codes.Select(e => e.GetAttribute("codeGroup")));
        }

        [Fact]
        public void HeXmlInMetresWithoutHexagonSectionKeepsMetricUnitsAndPoints()
        {
            string file = Path.Combine(dir, "points.xml");
            Assert.Equal(file, HeXMLSupp.writeXML(file, HeXmlPoints(), true, 3));

            XmlDocument doc = Load(file);
            Assert.Equal(0, doc.GetElementsByTagName("Imperial").Count);
            Assert.Equal("meter", ((XmlElement)doc.GetElementsByTagName("Metric")[0]).GetAttribute("linearUnit"));
            Assert.Equal(0, doc.GetElementsByTagName("HexagonLandXML").Count);
            Assert.Equal(2, doc.GetElementsByTagName("CgPoint").Count);
        }

        [Fact]
        public void HeXmlOverAnExistingFileAnswersAnErrorAndLeavesItAlone()
        {
            string file = Path.Combine(dir, "points.xml");
            File.WriteAllText(file, "kept");

            Assert.StartsWith("Error: ", HeXMLSupp.writeXML(file, HeXmlPoints(), false, 1));
            Assert.Equal("kept", File.ReadAllText(file));
        }

        [Fact]
        public void PointCloudOffsetsNumericLinesAndCopiesTheRest()
        {
            string inFile = Path.Combine(dir, "cloud.pts"), outFile = Path.Combine(dir, "moved.pts");
            File.WriteAllLines(inFile, new[] { "3", "100.5 200 10.25 128 64 32", "header text here", "1e2 -5 0" });

            Assert.True(PCloud.TransformPtsFile(inFile, outFile, 100m, 200m, 10m));

            Assert.Equal(new[] { "3", "0.5 0 0.25 128 64 32", "header text here", "0 -205 -10" }, File.ReadAllLines(outFile));
            Assert.False(PCloud.TransformPtsFile(Path.Combine(dir, "missing.pts"), outFile, 0m, 0m, 0m));
        }

        [Fact]
        public void AesRoundTripsAndRefusesTheWrongSecret()
        {
            string cipher = Crypto.EncryptStringAES("SN-1234-5678", "right secret");

            Assert.NotEqual(cipher, Crypto.EncryptStringAES("SN-1234-5678", "right secret"));
            Assert.Equal("SN-1234-5678", Crypto.DecryptStringAES(cipher, "right secret"));
            string wrong = null;
            try { wrong = Crypto.DecryptStringAES(cipher, "wrong secret"); }
            catch (CryptographicException) { }
            Assert.NotEqual("SN-1234-5678", wrong);
            Assert.Throws<ArgumentNullException>(() => Crypto.EncryptStringAES("", "right secret"));
        }

        [Fact]
        public void RegistryValuesRoundTripAndMissingOnesAnswerDefaults()
        {
            string key = "Software\\JalreTec008Tests-" + Guid.NewGuid().ToString("N");
            try
            {
                Assert.True(RegistryUtils.SetString(RegistryUtils.Hive.CurrentUser, key, "LicPath", "/opt/lic/LICPATH.lic"));
                Assert.True(RegistryUtils.SetInt(RegistryUtils.Hive.CurrentUser, key, "Mode", 2));

                Assert.Equal("/opt/lic/LICPATH.lic", RegistryUtils.GetString(RegistryUtils.Hive.CurrentUser, key, "LicPath"));
                Assert.Equal(2, RegistryUtils.GetInt(RegistryUtils.Hive.CurrentUser, key, "Mode"));
                Assert.Equal(0, RegistryUtils.GetInt(RegistryUtils.Hive.CurrentUser, key, "Missing"));
                Assert.Null(RegistryUtils.GetString(RegistryUtils.Hive.CurrentUser, key + "\\Missing", "LicPath"));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }

        [Fact]
        public void LicencePathIsKeptOnlyWhenTheFileExists()
        {
            string lic = Path.Combine(dir, "LICPATH.lic");
            File.WriteAllText(lic, "SERVER host 0");

            Assert.Equal(lic, RegistryUtils.VerifyLicPathfile(lic, false, "Software\\Unused", "LicPath"));
            Assert.Equal("", RegistryUtils.VerifyLicPathfile("adskflex_license_file", true, "Software\\Unused", "LicPath"));
            Assert.Equal("", RegistryUtils.VerifyLicPathfile(Path.Combine(dir, "missing.lic"), false, "Software\\Unused", "LicPath"));
        }
    }
}
