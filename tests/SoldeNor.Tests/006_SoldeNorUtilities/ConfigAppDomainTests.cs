/*
 * Tests ConfigAppDomain, which holds settings as named values in the app domain. It covers
 * defaults for unset keys, the component library path and language, product setup, the sub-product
 * checks and the help address lookup. Values persist across tests in the process, so some tests
 * set the keys they depend on first.
 */
using Ac.Products;
using SoldeNor.ProgressBar;
using SoldeNor.Utilities.AppDomainUtils;
using Xunit;

namespace SoldeNor.Tests.Utilities
{
    public class ConfigAppDomainTests
    {
        [Fact]
        public void Values_AreStoredInTheAppDomain_WithDefaultsWhenUnset()
        {
            Assert.Equal("dflt", ConfigAppDomain.GetValue("Tests.Unset", "dflt"));
            // With nothing set, the component name defaults to tools4revit.
            Assert.Equal("tools4revit", ConfigAppDomain.GetComponentName());

            ConfigAppDomain.SetComponentLibaryPath("C:\\Lib");
            ConfigAppDomain.SetDesiredLanguage(" ");

            Assert.Equal("C:\\Lib", ConfigAppDomain.GetComponentLibaryPath());
            // A blank desired language reads back as en, not as the default xx passed in.
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));
        }

        [Fact]
        public void InitAppDomain_StoresTheProductAndHidesCancel()
        {
            // InitAppDomain also sets Progress's static cancel flag, which has no way to be
            // cleared and stays set for the rest of the process.
            ConfigAppDomain.InitAppDomain("de", "Product", "DOCUMENTATION", "http://help", "Display");

            Assert.Equal("http://help", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Display", ConfigAppDomain.GetComponentDisplayName());
            // No active function has been set, so it reads as an empty string.
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            Assert.True(Progress.IsCancelButtonHidden);
        }

        [Theory]
        [InlineData("DOCUMENTATION", true, false)]
        [InlineData("CLT", false, true)]
        [InlineData("OAK", false, true)]
        [InlineData("OTHER", false, false)]
        public void ProductChecks(string subProduct, bool documentation, bool clt)
        {
            // The CLT key is cleared first so only the sub-product value decides. CLT and OAK both
            // count as CLT, and DOCUMENTATION counts as smart documentation.
            ConfigAppDomain.SetValue("ApplicationData_SubProductG52CLT", "");
            ConfigAppDomain.SetValue("ApplicationData_SubProductG52", subProduct);

            Assert.Equal(documentation, ConfigAppDomain.IsSmartDocumentation());
            Assert.Equal(clt, ConfigAppDomain.IsWoodFramingClt());
            Assert.Equal(documentation || clt, ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        }

        [Fact]
        public void GetHelpAdress_FindsTheUrlByAppGuid()
        {
            // The help URL is looked up under the component's AppGuid value followed by HelpUrl; a
            // component without an AppGuid parameter gets an empty string.
            ConfigAppDomain.SetValue("G-1HelpUrl", "http://g1");
            var component = new Component();

            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "G-1" });
            Assert.Equal("http://g1", ConfigAppDomain.GetHelpAdress(component));
        }
    }
}
