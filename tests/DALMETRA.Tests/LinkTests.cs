/*
 * Drives the main window against a simulated meter link: connecting, opening a live screen from
 * the menu, and the menu coming back when a screen closes or the link drops. Each test starts a
 * MeterLink with command-line style options, connects the menu to it, and closes the menu before
 * the link is disposed.
 */
using System.Windows.Forms;
using Xunit;

namespace DALMETRA.Tests
{
    /// <summary>The main window and the link with the meter (jobs 1 and 10 through the menu).</summary>
    public class LinkTests
    {
        [Fact]
        public void ConnectLearnsTheModelAndAScreenShowsTheMetersValues()
        {
            using (MeterLink link = new MeterLink("--model", "2", "--v", "231,0,229", "--pst", "0.61,0.72,0.83"))
            {
                MenuForm menu = Ui.Connect(link);
                // The --model option given to the link is the value the menu reads back here.
                Assert.Equal(2, MenuForm._5200or5230);
                _3PSBCSForm screen = Ui.Open<_3PSBCSForm>(menu, "Three-phase Flicker");
                Assert.False(menu.Visible);
                Assert.Equal("231.000V", Ui.WaitText(screen, "U1label", "231.000V"));
                Assert.Equal("0.720", Ui.WaitText(screen, "pst2label", "0.720"));
                // A phase at or under the meter's voltage threshold shows no frequency.
                Assert.Equal("", Ui.Field<Label>(screen, "f2label").Text);
                // No --f option was given, and a phase above the threshold reads 50.000 Hz.
                Assert.Equal("50.000Hz", Ui.Field<Label>(screen, "f1label").Text);
                Ui.Close(screen);
                // The menu hides while a screen is open and shows again once the screen closes.
                Assert.True(menu.Visible);
                menu.Close();
            }
        }

        [Fact]
        public void AFailedLinkTestTakesTheUserBackToTheMenuWithTheErrorFlag()
        {
            using (MeterLink link = new MeterLink())
            {
                MenuForm menu = Ui.Connect(link);
                _3PSBCSForm screen = Ui.Open<_3PSBCSForm>(menu, "Three-phase Flicker");
                // Unplugging mid-session must close the screen within 6000 ms and raise a message
                // box, whose text is returned.
                string shown = Ui.MessageAfter(link.Unplug, () => screen.IsDisposed, 6000);
                Assert.True(screen.IsDisposed);
                Assert.Equal(": Communication with the meter failed", shown);
                Assert.True(menu.Visible);
                menu.Close();
            }
        }
    }
}
