/*
 * Drives Form1's registration panel through FormDriver and checks what it shows, the current
 * user's registry values, the messages recorded and the conversion output. Opening the panel from
 * the home panel and going back, a refused licence code and the buy link are each covered; the
 * last puts a fake browser first on PATH and waits for the file it writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace AutoPPTGraph.Tests
{
    // The copy under test is unregistered; no licence code is made or stored here.
    public class RegistrationTests
    {
        [Fact]
        public void EnterLicenseKeyOpensTheRegistrationPanelWithTheKey()
        {
            FormDriver.Run(form =>
            {
                Label enterLicense = FormDriver.Find<Label>(form, "lbEnterLic");
                Assert.True(enterLicense.Visible);
                FormDriver.Click(form, "lbEnterLic");
                Assert.True(FormDriver.Find<Panel>(form, "RegPanel").Visible);
                Assert.False(FormDriver.Find<Panel>(form, "homePanel").Visible);
                // The key shown in txtReg must equal the RegKey value stored under the current
                // user's key.
                Assert.Equal(Registry.CurrentUser.OpenSubKey("Software\\MCRouter").GetValue("RegKey"), FormDriver.Find<TextBox>(form, "txtReg").Text);
            });
        }

        [Fact]
        public void AWrongCodeIsRefusedAndTheNextConversionIsATrial()
        {
            // LicNum is read before the run so the test can show a refused code leaves it
            // unchanged; CreateSubKey opens the key, or makes it when absent.
            object licence = Registry.CurrentUser.CreateSubKey("Software\\MCRouter").GetValue("LicNum");
            string output = FormDriver.Run(form =>
            {
                FormDriver.Click(form, "lbEnterLic");
                FormDriver.Find<TextBox>(form, "txtLic").Text = "1234";
                FormDriver.Click(form, "lnRegs");
                FormDriver.Click(form, "lbContinue");
                FormDriver.Find<TextBox>(form, "SourceText").Text = Path.Combine(FormDriver.Data, "sales.xls");
                FormDriver.Click(form, "lbVertical");
            });
            // After the refusal the vertical conversion runs as a trial, so only North, the first
            // data column, reaches the slide.
            Assert.Equal(new[] { "The license number is incorrect", "You use the trial version. You get only one column converted" }, FormDriver.Messages);
            Assert.Equal(licence.ToString(), Registry.CurrentUser.OpenSubKey("Software\\MCRouter").GetValue("LicNum").ToString());
            Assert.Equal("Slide 1: North\n\tJan\tFeb\tMar\nNorth\t10\t11.5\t12\n", output);
        }

        [Fact]
        public void ContinueReturnsToTheHomePanel()
        {
            FormDriver.Run(form =>
            {
                FormDriver.Click(form, "lbEnterLic");
                FormDriver.Click(form, "lbContinue");
                Assert.True(FormDriver.Find<Panel>(form, "homePanel").Visible);
                Assert.False(FormDriver.Find<Panel>(form, "RegPanel").Visible);
            });
        }

        [Fact]
        public void TheBuyMessageOpensTheVendorsAddressInTheBrowser()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string browser = Path.Combine(folder, "IExplore"), opened = Path.Combine(folder, "opened");
            Directory.CreateDirectory(folder);
            // The fake IExplore writes its arguments to a .part file and then renames it, so the
            // file named opened appears only once fully written.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$*\" > '" + opened + ".part' && mv '" + opened + ".part' '" + opened + "'\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            // With the folder first on PATH, an IExplore started by name resolves to this script;
            // the colon separator and chmod need a Unix host.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));

            FormDriver.Run(form =>
            {
                FormDriver.Click(form, "lbEnterLic");
                FormDriver.Click(form, "lbMessage");
            });
            // The browser runs apart from the form, so the test polls up to 50 times at 100 ms,
            // about 5 seconds, for the file.
            for (int i = 0; i < 50 && !File.Exists(opened); i++)
                Thread.Sleep(100);
            Assert.Equal("http://chartvendor.example\n", File.ReadAllText(opened));
        }
    }
}
