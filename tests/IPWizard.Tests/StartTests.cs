using System.Linq;
using System.Windows.Forms;
using IP_Wizard_III;
using Xunit;

namespace IPWizard.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        private readonly ProgramHarness program;

        public StartTests(ProgramHarness program)
        {
            this.program = program;
        }

        [Fact]
        public void TheWindowShowsTheShippedTitleTextsPicturesStatusBarAndCard()
        {
            XCoolForm.XCoolForm form = program.Form;
            Assert.Equal("IP Wizard III V3.0" + Customization.vg_sTitleMiddleSpace + "Interface:", program.Ui(() => form.TitleBar.TitleBarCaption.Trim()));
            Assert.Equal("Camera", program.Get<Label>("label_Camera").Text);
            foreach (string button in new[] { "button_Search", "button_View", "button_LAN", "button_Wireless", "button_Batch", "button_Exit" })
            {
                Assert.NotNull(program.Get<Button>(button).BackgroundImage);
            }
            Assert.StartsWith("Total number of IP Cam:", program.Ui(() => form.StatusBar.BarItems[1].BarItemText));
            Assert.Equal("ipw-card / 192.0.2.1", program.Ui(() => program.Get<ComboBox>("comboBox_interface").Text));
        }
    }
}
