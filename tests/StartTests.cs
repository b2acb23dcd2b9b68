/*
 * Opens Form1, checks that the home panel shows, and after the form closes checks that the key
 * read from txtReg has the expected format and matches the RegKey registry value.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace AutoPPTGraph.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadShowsHomePanelAndTheRegistrationKeyKeptInTheRegistry()
        {
            string key = null;
            FormDriver.Run(form =>
            {
                Assert.True(FormDriver.Find<Panel>(form, "homePanel").Visible);
                key = FormDriver.Find<TextBox>(form, "txtReg").Text;
            });
            // Four digits, four, then five, such as 1234-5678-90123.
            Assert.Matches(@"^\d{4}-\d{4}-\d{5}$", key);
            Assert.Equal(key, Registry.CurrentUser.OpenSubKey("Software\\MCRouter").GetValue("RegKey"));
        }
    }
}
