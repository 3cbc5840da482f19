/*
 * Checks the View button path: choosing a video profile and playing it over HTTP or HTTPS through
 * the AxPLCamV control. It also checks the messages for a wrong password, for a camera without an
 * enabled profile and for a camera that no longer answers. Results are read from the viewer's
 * properties, from the connection text box and from message boxes. Tests that expect nothing to
 * play clear MediaURL first, so a null afterwards shows that View set none.
 */
using System.Linq;
using System.Windows.Forms;
using AxLorneTra;
using IP_Wizard_III;
using Xunit;

namespace IPWizard.Tests
{
    [Collection("Program")]
    public class ViewTests
    {
        private readonly ProgramHarness program;

        public ViewTests(ProgramHarness program)
        {
            this.program = program;
        }

        /// <summary>
        /// View goes through the form's own path: it types the password into the password box,
        /// selects the camera's row and clicks View.
        /// </summary>
        private void View(string mac, string password = "admin")
        {
            TextBox box = program.Get<TextBox>("textBox_Password");
            program.Ui(() => box.Text = password);
            program.Select(mac);
            program.Click("button_View_Click");
        }

        [Fact]
        public void ViewPlaysTheHighestEnabledProfileOverHttpOrHttpsAndShowsTheConnection()
        {
            program.StartCameras(ProgramHarness.DefaultCameras);
            program.Search();
            AxPLCamV viewer = program.Get<AxPLCamV>("axPLCamV");
            TextBox connection = program.Get<TextBox>("textBox_Connection");

            View("00-00-5E-00-53-01");
            // The connection box is polled for up to 20 seconds until it reads Success, and only
            // then are the viewer's settings checked.
            ProgramHarness.WaitUntil(() => program.Ui(() => connection.Text) == "Success", 20000);
            Assert.Equal("rtsp://192.0.2.10/media.amp?streamprofile=sd480", viewer.MediaURL);
            Assert.Equal("HTTP", viewer.RTSPStream);
            Assert.Equal(80, viewer.HttpPort);

            View("00-00-5E-00-53-02");
            // The wait also requires RTSPStream to be HTTPS, so it cannot pass on the first
            // camera's Success while the second View is still running.
            ProgramHarness.WaitUntil(() => program.Ui(() => viewer.RTSPStream == "HTTPS" && connection.Text == "Success"), 20000);
            Assert.Equal("rtsp://192.0.2.11/media.amp?streamprofile=main", viewer.MediaURL);
            Assert.Equal(443, viewer.HttpsPort);

            // The viewer's error event reaches the form's handler too.
            program.Ui(() => new AxPLCamVEventMulticaster(viewer).OnError(10061, "refused"));
            // Fail shows that the error reached the form's handler and overwrote the Success of
            // the earlier play.
            Assert.Equal("Fail", program.Ui(() => connection.Text));
        }

        [Fact]
        public void AWrongPasswordIsSaidAndMarkedAndNothingPlays()
        {
            program.StartCameras(ProgramHarness.DefaultCameras);
            program.Search();
            AxPLCamV viewer = program.Get<AxPLCamV>("axPLCamV");
            program.Ui(() => viewer.MediaURL = null);

            View("00-00-5E-00-53-01", "wrong");
            Assert.Equal("The user name or password is incorrect.", program.TakeMessageBox(20000));
            TextBox box = program.Get<TextBox>("textBox_Password");
            // After the message box is answered, the password box's back colour is polled for up
            // to 5 seconds until it matches the error colour.
            ProgramHarness.WaitUntil(() => program.Ui(() => box.BackColor) == Customization.vg_sPasswordErrorBackgroundColor, 5000);
            Assert.Null(viewer.MediaURL);
        }

        [Fact]
        public void ACameraThatIsGoneIsAConnectFailAndOneWithoutProfileSaysSo()
        {
            program.StartCameras("{\"cameras\": [{\"id\": \"a\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:21\", \"ip\": \"192.0.2.21\","
                + " \"appearances\": [{\"enabled\": \"no\", \"name\": \"off\"}]}]}");
            program.Search();
            AxPLCamV viewer = program.Get<AxPLCamV>("axPLCamV");
            program.Ui(() => viewer.MediaURL = null);

            // This camera's only profile is disabled, so View finds none and ends with a message.
            View("00-00-5E-00-53-21");
            Assert.Equal("The camera has no enabled video profile.", program.TakeMessageBox(20000));
            // The progress bar must be gone before the form's state is read.
            program.WaitForSearch();
            Assert.Null(viewer.MediaURL);
            // vm_tPictureBox_View_Data keeps the reason View stopped, and its vm_sRet field is
            // read by reflection.
            object view = program.Get<object>("vm_tPictureBox_View_Data");
            Assert.Equal("Can't get profile message", view.GetType().GetField("vm_sRet").GetValue(view));

            // With the camera process stopped the camera no longer answers, and View ends with
            // Connect fail. This wait is 30 seconds, not 20.
            program.StopCameras();
            View("00-00-5E-00-53-21");
            Assert.Equal("Connect fail.", program.TakeMessageBox(30000));
        }

        [Fact]
        public void TheProfileIsTheHighestNumberedEnabledOne()
        {
            program.StartCameras("{\"cameras\": [{\"id\": \"a\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:22\", \"ip\": \"192.0.2.22\", \"appearances\": ["
                + "{\"enabled\": \"yes\", \"name\": \"one\"}, {\"enabled\": \"no\", \"name\": \"two\"}, {\"enabled\": \"yes\", \"name\": \"three\"},"
                + "{\"enabled\": \"no\", \"name\": \"four\"}]}]}");
            // The profile is requested directly, with no search and no View. Profiles one and
            // three are enabled, and three, the later one, is chosen. With a wrong password,
            // vm_bErrer is set.
            VideoProfileData profile = program.Form.MC.m_F_s_GetVideoProfile("http", "192.0.2.22", 80, "admin", "admin");
            Assert.False(profile.vm_bErrer);
            Assert.Equal("three", profile.vm_sProfileName);
            Assert.True(program.Form.MC.m_F_s_GetVideoProfile("http", "192.0.2.22", 80, "admin", "wrong").vm_bErrer);
        }
    }
}
