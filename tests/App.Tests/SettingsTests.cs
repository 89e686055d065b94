using DRADATOR.Properties;
using Xunit;

namespace App.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void DefaultsThenSavedValueReachesNewInstance()
        {
            var settings = Settings.Default;
            settings.Reset();
            Assert.Equal("Control Point", settings.CPDesc);
            Assert.Equal("CALVETO Location Points", settings.LastInsertPointLayer);
            Assert.True(settings.LocDupeOnExport);

            settings.CPDesc = "Sleeve Point";
            settings.Save();
            Assert.Equal("Sleeve Point", new Settings().CPDesc);

            settings.Reset();
            Assert.Equal("Control Point", new Settings().CPDesc);
        }
    }
}
