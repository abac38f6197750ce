/*
 * Tests the SmartBrowserMui helpers: GetString falling back to its default, and SetControlsText
 * walking a form's control tree.
 */
using System.Windows.Forms;
using SoldeNor.SmartBrowser.Mui;
using Xunit;

namespace SoldeNor.Tests.SmartBrowserMui
{
    public class BrowserForm : Form
    {
    }

    public class SmartBrowserMuiTests
    {
        [Fact]
        public void GetString_CodeWithoutText_GivesTheDefault()
        {
            Assert.Equal("Default", SoldeNor.SmartBrowser.Mui.SmartBrowserMui.GetString("noSuchCode", "Default"));
        }

        [Fact]
        public void SetControlsText_TranslatesTaggedControls_KeepsUnknownOnes()
        {
            var search = new Label { Tag = "testSearchLabel", Text = "search" };
            var unknown = new Label { Tag = "noSuchCode", Text = "kept" };
            var plain = new Label { Text = "plain" };
            // The tagged label sits inside a panel, so the test also checks that nested controls
            // are reached, not just the form's direct children.
            var panel = new Panel();
            panel.Controls.Add(search);
            var form = new BrowserForm { Tag = "testBrowserTitle" };
            form.Controls.AddRange(new Control[] { panel, unknown, plain });

            SoldeNor.SmartBrowser.Mui.SmartBrowserMui.SetControlsText(form);

            Assert.Equal("Smart Browser", form.Text);
            Assert.Equal("Search", search.Text);
            // A tag that has no text leaves the control's text as it was, and a control without a
            // tag is not touched.
            Assert.Equal("kept", unknown.Text);
            Assert.Equal("plain", plain.Text);
        }
    }
}
