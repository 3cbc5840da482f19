/*
 * Tests the wireless setup wizard with one camera that reports two access points, one WEP and one
 * WPA-PSK, and has a wireless MAC of its own. Page 1 lists the access points and takes the choice
 * and the key, and page 2 submits the settings. Page 3 runs a test that looks for the camera by
 * its wireless MAC. Finish or Back on page 1 leaves the wizard, and a search follows. The last
 * three tests call ValidChecker and the parser methods directly on strings, with no camera.
 */
using System.Linq;
using System.Windows.Forms;
using IP_Wizard_III;
using IP_Wizard_III.Tool;
using Xunit;

namespace IPWizard.Tests
{
    [Collection("Program")]
    public class WirelessTests
    {
        /// <summary>
        /// Each access point has its own key. The tests join the WEP one with its key and the WPA
        /// one with a different passphrase, to get one success and one failure.
        /// </summary>
        private const string Camera = "{\"cameras\": [{\"id\": \"a\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:41\", \"ip\": \"192.0.2.50\","
            + " \"wireless\": {\"mac\": \"00:00:5E:00:53:91\", \"access_points\": ["
            + "{\"mac\": \"00:00:5E:00:53:B1\", \"ssid\": \"Lab-WEP\", \"channel\": \"6\", \"encryption\": \"wep\", \"key\": \"0123456789\"},"
            + "{\"mac\": \"00:00:5E:00:53:B2\", \"ssid\": \"Lab-WPA\", \"channel\": \"11\", \"encryption\": \"wpa-psk\", \"key\": \"bench passphrase 2\"}]}}]}";
        private readonly ProgramHarness program;

        public WirelessTests(ProgramHarness program)
        {
            this.program = program;
        }

        /// <summary>
        /// On page 1 the list view shows access points with the BSSID as the row text. Next checks
        /// the entries and moves to page 2 only when they are valid.
        /// </summary>
        private void ChooseAccessPoint(string bssid, string key)
        {
            ListView list = program.Get<ListView>("IpCamListView");
            program.Ui(() => list.Items.Cast<ListViewItem>().Single(i => i.Text == bssid).Selected = true);
            program.Ui(() => program.Get<TextBox>("textBox_Key").Text = key);
            program.Click("button_WIRELESS1Next_Click");
        }

        /// <summary>
        /// Submits page 2 and runs the Test on page 3; returns the Test's message.
        /// </summary>
        private string SubmitAndTest()
        {
            // Submit first shows a box with the SSID, then a box asking to unplug the LAN cable.
            // Only after both does page 3 open with the wireless MAC filled in.
            Assert.Same(program.Get<TabPage>("tabPage_WIRELESS2"), program.Page());
            program.Click("button_WIRELESS2Submit_Click");
            Assert.Contains("SSID: ", program.TakeMessageBox(5000));
            Assert.Equal("Please unplug the camera's LAN cable to enable the WLAN.", program.TakeMessageBox(60000));
            Assert.Same(program.Get<TabPage>("tabPage_WIRELESS3"), program.Page());
            Assert.Equal("00-00-5E-00-53-91", program.Ui(() => program.Get<TextBox>("TextBox_WireLessMac").Text));
            program.Click("button_TEST_Click");
            // The wireless test may run long, so its message gets up to 120 seconds.
            return program.TakeMessageBox(120000);
        }

        private void OpenWirelessPage()
        {
            program.Select("00-00-5E-00-53-41");
            program.Click("button_Wireless_Click");
            // The list is read only when the first wizard page is shown and the progress bar is
            // hidden.
            ProgramHarness.WaitUntil(() => program.Page() == program.Get<TabPage>("tabPage_WIRELESS1") && !program.Ui(() => program.Get<ProgressBar>("progressBar").Visible), 30000);
        }

        [Fact]
        public void TheCameraJoinsTheChosenAccessPointAndTheTestFindsItByItsWirelessMac()
        {
            program.StartCameras(Camera);
            program.Search();
            OpenWirelessPage();
            // The list holds one row per access point, in the order the camera reports them.
            Assert.Equal(new[] { "00:00:5E:00:53:B1", "00:00:5E:00:53:B2" }, program.Rows().Select(r => r[0]));

            ChooseAccessPoint("00:00:5E:00:53:B2", "a wrong passphrase");
            // Choosing a row copies its SSID and sets the security mode: index 2 for wpa-psk here,
            // index 1 for wep below.
            Assert.Equal("Lab-WPA", program.Ui(() => program.Get<TextBox>("textBox_SSID").Text));
            Assert.Equal(2, program.Ui(() => program.Get<ComboBox>("comboBox_Security_Mode").SelectedIndex));
            Assert.Equal("The wireless test failed: the camera was not found on the wireless network.", SubmitAndTest());

            // Finish leaves the wizard and a search runs, which is waited for before the wizard is
            // opened again.
            program.Click("button_Finish_Click");
            program.WaitForSearch();
            OpenWirelessPage();
            ChooseAccessPoint("00:00:5E:00:53:B1", "0123456789");
            Assert.Equal(1, program.Ui(() => program.Get<ComboBox>("comboBox_Security_Mode").SelectedIndex));
            string message = SubmitAndTest();
            // The success message ends with the address the camera answers at on the wireless
            // network.
            Assert.StartsWith("The wireless test succeeded. The camera answers at 192.0.2.", message);

            program.Click("button_Finish_Click");
            program.WaitForSearch();
            // After the new search, the camera has a row under its wireless MAC with that address,
            // taken as the last word of the message.
            Assert.Contains(program.Rows(), r => r[3] == "00-00-5E-00-53-91" && r[1] == message.Split(' ').Last());
        }

        [Fact]
        public void BadSsidBssidAndKeysAreRefusedWithTheirMessage()
        {
            program.StartCameras(Camera);
            program.Search();
            OpenWirelessPage();
            // Keys are checked on Next. A 5-character WPA key is refused with a message, while the
            // 5-character WEP key is accepted and page 2 opens.
            ChooseAccessPoint("00:00:5E:00:53:B2", "short");
            Assert.Equal("The WPA key format is wrong.", program.TakeMessageBox(3000));
            ChooseAccessPoint("00:00:5E:00:53:B1", "01234");
            Assert.Equal(program.Get<TabPage>("tabPage_WIRELESS2"), program.Page());
            program.Click("button_WIRELESS2Back_Click");
            // Back returns to page 1, where the BSSID and SSID boxes are edited directly. A
            // dash-separated BSSID is refused first, then a 33-character SSID.
            program.Ui(() => program.Get<TextBox>("textBox_BSSID").Text = "00-00-5E-00-53-B1");
            program.Click("button_WIRELESS1Next_Click");
            Assert.Equal("The BSSID format is wrong (XX:XX:XX:XX:XX:XX).", program.TakeMessageBox(3000));
            program.Ui(() => program.Get<TextBox>("textBox_SSID").Text = new string('s', 33));
            program.Click("button_WIRELESS1Next_Click");
            Assert.Equal("The SSID format is wrong.", program.TakeMessageBox(3000));
            // Back from page 1 leaves the wizard and a search follows, which must end before the
            // next test uses the form.
            program.Click("button_WIRELESS1Back_Click");
            program.WaitForSearch();
        }

        [Fact]
        public void KeyRulesOfEachSecurityMode()
        {
            // The expected rules, case by case: None takes anything. WEP takes 5 or 13 characters
            // of any kind, or 10 hex digits, so 6 characters or a 10-character key with a non-hex
            // character fail. WPA takes 8 or more characters, or 64 hex digits, so 7 characters or
            // 64 non-hex characters fail.
            Assert.True(ValidChecker.m_F_b_IsValidateKey("anything", "None"));
            Assert.True(ValidChecker.m_F_b_IsValidateKey("abcde", "WEP"));
            Assert.True(ValidChecker.m_F_b_IsValidateKey("0123456789abc", "WEP"));
            Assert.True(ValidChecker.m_F_b_IsValidateKey("0123456789", "WEP"));
            Assert.False(ValidChecker.m_F_b_IsValidateKey("012345678g", "WEP"));
            Assert.False(ValidChecker.m_F_b_IsValidateKey("abcdef", "WEP"));
            Assert.True(ValidChecker.m_F_b_IsValidateKey("eight ch", "WPA"));
            Assert.False(ValidChecker.m_F_b_IsValidateKey("seven c", "WPA"));
            Assert.True(ValidChecker.m_F_b_IsValidateKey(new string('a', 64), "WPA"));
            Assert.False(ValidChecker.m_F_b_IsValidateKey(new string('g', 64), "WPA"));
            // With ':' and true, m_F_b_IsMac accepts a full colon-separated MAC and an empty
            // string, and refuses one with only five groups.
            Assert.True(ValidChecker.m_F_b_IsMac("00:00:5E:00:53:B1", ':', true));
            Assert.True(ValidChecker.m_F_b_IsMac("", ':', true));
            Assert.False(ValidChecker.m_F_b_IsMac("00:00:5E:00:53", ':', true));
        }

        [Fact]
        public void ApListAndWirelessSettingsAreParsed()
        {
            ctrlController controller = program.Form.MC;
            // Records are blocks of KEY:value lines ending in CRLF, and each record starts at MAC.
            // Only the first colon splits a line, so MAC keeps its colons and the SSID Lab:One
            // stays whole. The blank line at the end adds no third item.
            WirelessApItem[] items = controller.m_F_tSaveApItemInfo(
                "MAC:00:00:5E:00:53:B1\r\nSSID:Lab:One\r\nMODE:managed\r\nCHANNEL:6\r\nENCRYPTION:wep\r\nSIGNAL:60\r\nWPAMETHOD:N/A\r\nCIPHERMODE:N/A\r\n"
                + "MAC:00:00:5E:00:53:B2\r\nSSID:Two\r\nMODE:ad-hoc\r\nCHANNEL:11\r\nENCRYPTION:wpa-psk\r\nSIGNAL:95\r\nWPAMETHOD:WPA2-PSK\r\nCIPHERMODE:AES\r\n\r\n");
            Assert.Equal(2, items.Length);
            Assert.Equal("00:00:5E:00:53:B1", items[0].MAC);
            Assert.Equal("Lab:One", items[0].SSID);
            Assert.Equal("wep", items[0].ENCRYPTION);
            Assert.Equal("ad-hoc", items[1].MODE);
            Assert.Equal("11", items[1].CHANNEL);
            Assert.Equal("N/A", items[0].CIPHERMODE);

            // Settings are name=value lines split on \n, and their dotted names map to fields:
            // Network.Wireless.W0.Key goes to W0_Key, and the I1 interface's MACAddress goes to
            // WireLessMac.
            WirelessIpCamInfo info = controller.m_F_tSaveWirelessIpCamInfo(
                "Network.Wireless.ESSID=Lab-WPA\nNetwork.Wireless.SecurityMode=wpa-psk\nNetwork.Wireless.MaxChannel=11\n"
                + "Network.Wireless.W0.Key=k\nNetwork.Wireless.WEP.ActiveKey=2\nNetwork.Interface.I1.Active.MACAddress=00:00:5E:00:53:91");
            Assert.Equal("Lab-WPA", info.ESSID);
            Assert.Equal("wpa-psk", info.SecurityMode);
            Assert.Equal("11", info.MaxChannel);
            Assert.Equal("k", info.W0_Key);
            Assert.Equal("2", info.WEP_ActiveKey);
            Assert.Equal("00:00:5E:00:53:91", info.WireLessMac);
        }
    }
}
