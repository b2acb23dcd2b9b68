/*
 * Drives Form1 through FormDriver: each test fills the source and, optionally, the existing-file
 * fields, clicks a conversion control, then checks the returned console text, in the form
 * Slide.Copy writes, and the collected FormDriver.Messages. Target presentations are temp files in
 * the one-title-per-line format that the PowerPoint classes read and save, so their lines after a
 * run show where the new slide went.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AutoPPTGraph.Tests
{
    // sales.xls, sheet Sales: Month | North | South | East, then Jan 10 20 30, Feb 11.5 21 31, Mar 12 22 32.
    // Unregistered, each conversion makes one slide.
    public class ConversionTests
    {
        private static readonly string Sales = Path.Combine(FormDriver.Data, "sales.xls");

        /// <summary>
        /// A null target leaves the existing-file box unticked; otherwise ticking it must show
        /// FileParamPanel before the path and slide number are typed in.
        /// </summary>
        private static string Convert(string button, string source, string target = null, string slideNumber = "1")
        {
            return FormDriver.Run(form =>
            {
                FormDriver.Find<TextBox>(form, "SourceText").Text = source;
                if (target != null)
                {
                    FormDriver.Find<CheckBox>(form, "chkExsFile").Checked = true;
                    Assert.True(FormDriver.Find<Panel>(form, "FileParamPanel").Visible);
                    FormDriver.Find<TextBox>(form, "txtExistFile").Text = target;
                    FormDriver.Find<TextBox>(form, "txtSlideNum").Text = slideNumber;
                }
                FormDriver.Click(form, button);
            });
        }

        private static string Presentation(params string[] titles)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, titles);
            return path;
        }

        [Fact]
        public void HorizontalMakesASlideForTheFirstRowInANewPresentation()
        {
            // Row Jan gives the slide title and a two-row datasheet: headers North, South, East
            // from column 2, then Jan 10 20 30; the leading tab is the empty top-left cell.
            Assert.Equal("Slide 1: Jan\n\tNorth\tSouth\tEast\nJan\t10\t20\t30\n", Convert("lbHorizontal", Sales));
            Assert.Empty(FormDriver.Messages);
        }

        [Fact]
        public void HorizontalPutsTheSlideAfterTheChosenSlideOfAnExistingFile()
        {
            string target = Presentation("Intro", "Agenda", "End");
            // Slide number 2 in Intro, Agenda, End puts the new slide at position 3, so the saved
            // file has Jan between Agenda and End.
            Assert.Equal("Slide 3: Jan\n\tNorth\tSouth\tEast\nJan\t10\t20\t30\n", Convert("lbHorizontal", Sales, target, "2"));
            Assert.Equal(new[] { "Intro", "Agenda", "Jan", "End" }, File.ReadAllLines(target));
        }

        [Fact]
        public void VerticalMakesASlideForTheFirstDataColumnInANewPresentation()
        {
            // Vertical turns the table: the months become the header row and North's 10, 11.5, 12
            // the data row.
            Assert.Equal("Slide 1: North\n\tJan\tFeb\tMar\nNorth\t10\t11.5\t12\n", Convert("lbVertical", Sales));
            Assert.Empty(FormDriver.Messages);
        }

        [Fact]
        public void VerticalPutsTheSlideAfterTheLastSlideWhenTheNumberIsPastTheEnd()
        {
            string target = Presentation("Intro", "Agenda", "End");
            // 9 is past the three slides, so the new slide is appended as slide 4.
            Assert.Equal("Slide 4: North\n\tJan\tFeb\tMar\nNorth\t10\t11.5\t12\n", Convert("lbVertical", Sales, target, "9"));
            Assert.Equal(new[] { "Intro", "Agenda", "End", "North" }, File.ReadAllLines(target));
        }

        [Theory]
        [InlineData("lbHorizontal", "", "1", "Please choose a target file")]
        [InlineData("lbVertical", "target", "", "Please enter a start slide number")]
        public void MissingTargetDetailsAreAskedFor(string button, string target, string slideNumber, string message)
        {
            // An empty target or slide number stops before any slide is made, so nothing is
            // printed and exactly one prompt is recorded.
            Assert.Equal("", Convert(button, Sales, target, slideNumber));
            Assert.Equal(new[] { message }, FormDriver.Messages);
        }

        [Theory]
        [InlineData("lbHorizontal", "Slide 1: Jan\n")]
        [InlineData("lbVertical", "Slide 1: North\n")]
        public void AMissingTargetFileFallsBackToTheTemplate(string button, string slide)
        {
            // A random temp name that does not exist still yields a slide 1, in a new
            // presentation, after the warning.
            Assert.StartsWith(slide, Convert(button, Sales, Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
            Assert.Equal(new[] { "Target file not found" }, FormDriver.Messages);
        }

        [Theory]
        [InlineData("lbHorizontal", false)]
        [InlineData("lbVertical", true)]
        public void ASourceThatIsNotAnXlsIsRefused(string button, bool existingFile)
        {
            // A text file given as source fails to open as a workbook, with or without a target,
            // and nothing is printed.
            Assert.Equal("", Convert(button, Presentation("not a workbook"), existingFile ? Presentation("Intro") : null));
            Assert.Equal(new[] { "Unable to create presentation. Please choose another file and start again" }, FormDriver.Messages);
        }
    }
}
