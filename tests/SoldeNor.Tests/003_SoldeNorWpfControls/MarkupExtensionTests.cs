/*
 * Tests two markup extensions by calling ProvideValue directly with a null service provider.
 */
using System;
using SoldeNor.Wpf.Controls.Converters;
using Xunit;

namespace SoldeNor.Tests.WpfControls
{
    public class MarkupExtensionTests
    {
        [Fact]
        public void TranslateExtension_GivesTheTextElseTheDefault_WithPostfixAndUpperCase()
        {
            // The result is not FIND:, so the code's own text was found rather than the default.
            // The postfix is appended and the whole result upper-cased.
            Assert.Equal("SEARCH:", new TranslateExtension("testSearchLabel", "Find") { Postfix = ":", ToUpper = true }.ProvideValue(null));
            // An unknown code falls back to the given default.
            Assert.Equal("Find", new TranslateExtension("noSuchCode", "Find").ProvideValue(null));
        }

        [Fact]
        public void ResourceProviderExtension_EmptyKey_Throws()
        {
            Assert.Throws<ArgumentNullException>(() => new ResourceProviderExtension("").ProvideValue(null));
        }
    }
}
