/*
 * Checks the camera search end to end through the running program and, with no window, the
 * BrowsePacketManager rules behind it. Each UI test first restarts the camera process with its own
 * camera list and then searches, because the ProgramHarness instance is shared by every class in
 * the Program collection and keeps the previous test's cameras and list. Rows are read as cell
 * texts and are often trimmed or sorted before they are compared, so the checks depend on neither
 * padding nor reply order. The last two tests build BrowsePacket values in memory and feed them to
 * a fresh manager.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IP_Wizard_III;
using Xunit;

namespace IPWizard.Tests
{
    [Collection("Program")]
    public class SearchTests
    {
        private readonly ProgramHarness program;

        public SearchTests(ProgramHarness program)
        {
            this.program = program;
        }

        /// <summary>
        /// Cell texts can end in '\0' padding, and trimming it lets a row compare with plain
        /// strings. A value that fills its whole field, like the fourth camera's firmware, has no
        /// padding to trim.
        /// </summary>
        private static string[] Cells(string[] row)
        {
            return row.Select(cell => cell.TrimEnd('\0')).ToArray();
        }

        [Fact]
        public void SearchListsEachCameraOnceWithItsDetailsAndGivesOnvifCamerasNoSetup()
        {
            program.StartCameras(ProgramHarness.DefaultCameras);
            Assert.Null(program.Search());

            // Sorting by the MAC column (index 3) fixes the row order, so rows[0] to rows[3] are
            // the cameras ending 53-01 to 53-04 whatever order their replies arrived in.
            string[][] rows = program.Rows().Select(Cells).OrderBy(r => r[3]).ToArray();
            Assert.Equal(new[] { "Front Door", "192.0.2.10", "80", "00-00-5E-00-53-01", "V1.0.0" }, rows[0]);
            Assert.Equal(new[] { "Parking Lot", "192.0.2.11", "443", "00-00-5E-00-53-02", "V2.1.4" }, rows[1]);
            // The ONVIF camera's name scope comes last in its scope list.
            Assert.Equal(new[] { "Side Gate", "192.0.2.12", "80", "00-00-5E-00-53-03" }, rows[2].Take(4));
            // Its firmware version fills the whole field, with no zero byte after it.
            Assert.Equal(new[] { "203.0.113.20", "V1.3.2-build.20261130-rel.000042" }, new[] { rows[3][1], rows[3][4] });
            // The row count and the status bar total are both checked, so an extra row, for
            // example from a duplicate reply, fails here even when every checked row is right.
            Assert.Equal(4, rows.Length);
            Assert.Equal("Total number of IP Cam:4", program.Ui(() => program.Form.StatusBar.BarItems[1].BarItemText));

            // Selecting a row fills the detail boxes, whose texts carry the same '\0' padding as
            // the cells and are trimmed the same way.
            program.Select("00-00-5E-00-53-01");
            Assert.Equal(new[] { "Bench Dome D10", "Wired", "OFF", "Enabled", "SD10000001" },
                new[] { "textBox_Model_Name", "textBox_Network", "textBox_DHCP", "textBox_Wifi", "textBox_Device_ID_for_DIPS" }.Select(t => program.Get<TextBox>(t).Text.TrimEnd('\0')));
            Assert.True(program.Get<Button>("button_View").Enabled);

            // Selecting the ONVIF camera turns off View, LAN and Wireless, because that camera
            // gets no setup.
            program.Select("00-00-5E-00-53-03");
            Assert.False(program.Get<Button>("button_View").Enabled);
            Assert.False(program.Get<Button>("button_LAN").Enabled);
            Assert.False(program.Get<Button>("button_Wireless").Enabled);
        }

        [Fact]
        public void SearchWithNoCameraAnsweringSaysSo()
        {
            // With an empty camera list nothing replies. Search returns the text of the message
            // box the search ends with, and the list stays empty.
            program.StartCameras("{\"cameras\": []}");
            Assert.Equal("No camera found.", program.Search());
            Assert.Empty(program.Rows());
        }

        [Fact]
        public void FinderFiltersOnEachConditionsFieldAndGoBackRestoresTheList()
        {
            program.StartCameras(ProgramHarness.DefaultCameras);
            program.Search();
            ComboBox condition = program.Get<ComboBox>("comboBox_Finder_FindCondition");
            TextBox text = program.Get<TextBox>("textBox_Finder_FindText");
            // Find sets the condition field and the text, sends Enter to the text box's KeyDown
            // handler and returns the sorted MACs left in the list. Field indexes 0 to 4 follow
            // the columns name, IP, port, MAC and version.
            string[] Find(int field, string what)
            {
                program.Ui(() => { condition.SelectedIndex = field; text.Text = what; });
                program.Call("textBox_Finder_FindText_KeyDown", null, new KeyEventArgs(Keys.Enter));
                return program.Rows().Select(r => r[3]).OrderBy(m => m).ToArray();
            }

            // Matching ignores case and accepts part of a value, so FRONT finds Front Door and v2.
            // finds V2.1.4. Each Find searches the full list, not the previous result: the IP find
            // returns a camera that the name find had dropped.
            Assert.Equal(new[] { "00-00-5E-00-53-01" }, Find(0, "FRONT"));
            Assert.Equal(new[] { "00-00-5E-00-53-04" }, Find(1, "203.0"));
            Assert.Equal(new[] { "00-00-5E-00-53-02" }, Find(2, "443"));
            Assert.Equal(new[] { "00-00-5E-00-53-03" }, Find(3, "53-03"));
            Assert.Equal(new[] { "00-00-5E-00-53-02" }, Find(4, "v2."));
            Assert.True(program.Get<Button>("button_Finder_GoBack").Enabled);

            // Go back puts all four rows back and disables itself until the next find.
            program.Click("button_Finder_GoBack_Click");
            Assert.Equal(4, program.Rows().Length);
            Assert.False(program.Get<Button>("button_Finder_GoBack").Enabled);
        }

        [Fact]
        public void ColumnClicksSortByIpAndPortAsNumbersAndToggleTheOrder()
        {
            // Three cameras whose IPs and ports sort differently as text and as numbers. As text,
            // .10 and .100 come before .9, and 443 comes before 80.
            program.StartCameras("{\"cameras\": ["
                + "{\"id\": \"a\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:11\", \"title\": \"b\", \"ip\": \"192.0.2.100\"},"
                + "{\"id\": \"b\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:12\", \"title\": \"a\", \"ip\": \"192.0.2.9\", \"http_port\": 8080},"
                + "{\"id\": \"c\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:13\", \"title\": \"c\", \"ip\": \"192.0.2.10\", \"https\": true}]}");
            program.Search();
            string[] Column(int sortBy, int read)
            {
                // Each call clicks a column header through the ColumnClick handler and reads one
                // column. A second click on the same column reverses the order.
                program.Call("IpCamListView_ColumnClick", program.Get<ListView>("IpCamListView"), new ColumnClickEventArgs(sortBy));
                return program.Rows().Select(r => r[read]).ToArray();
            }

            Assert.Equal(new[] { "192.0.2.9", "192.0.2.10", "192.0.2.100" }, Column(1, 1));
            Assert.Equal(new[] { "192.0.2.100", "192.0.2.10", "192.0.2.9" }, Column(1, 1));
            // The ports are 80 for camera a, 8080 set on camera b, and 443 for camera c, which has
            // https on.
            Assert.Equal(new[] { "80", "443", "8080" }, Column(2, 2));
            Assert.Equal(new[] { "8080", "443", "80" }, Column(2, 2));
        }

        private static BrowsePacket Packet(byte last, SearchType type, string policy = "", string enable = "")
        {
            // The packet comes from a zero-filled unmanaged block turned into a BrowsePacket, and
            // the block is freed at once. Every field not set below therefore starts from zero.
            IntPtr memory = Marshal.AllocHGlobal(1031);
            Marshal.Copy(new byte[1031], 0, memory, 1031);
            BrowsePacket packet = (BrowsePacket)Marshal.PtrToStructure(memory, typeof(BrowsePacket));
            Marshal.FreeHGlobal(memory);
            packet.vm_tPayload.vm_bMAC = new byte[] { 0, 0, 0x5E, 0, 0x53, last };
            packet.vm_tPayload.vm_nWebPort = 8080;
            packet.vm_tExtInfo.vm_tSearchType = (byte)type;
            // The text fields are padded with '\0' and cut to 8 and 4 characters: "https" becomes
            // "https" plus three '\0', and the default empty string becomes all '\0'.
            packet.vm_tExtInfo.vm_sSystemBoaGroupPolicy = (policy + "\0\0\0\0\0\0\0\0").Substring(0, 8).ToCharArray();
            packet.vm_tExtInfo.vm_sHttpsenable = (enable + "\0\0\0\0").Substring(0, 4).ToCharArray();
            packet.vm_tExtInfo.vm_nHttpsport = 8443;
            return packet;
        }

        [Fact]
        public void OneCameraPerMacWhereAVendorReplyReplacesAnOnvifOne()
        {
            BrowsePacketManager manager = new BrowsePacketManager();
            // m_S_AddIpcam returns the index the camera holds in the list. An ONVIF reply adds the
            // camera at 0, and a vendor reply with the same MAC replaces it at the same index. Any
            // later reply for that MAC returns -1, and a new MAC gets index 1.
            Assert.Equal(0, manager.m_S_AddIpcam(1, Packet(1, SearchType.Onvif)));
            Assert.Equal(0, manager.m_S_AddIpcam(1, Packet(1, SearchType.Basic)));
            Assert.Equal(-1, manager.m_S_AddIpcam(1, Packet(1, SearchType.Onvif)));
            Assert.Equal(-1, manager.m_S_AddIpcam(1, Packet(1, SearchType.Basic)));
            Assert.Equal(1, manager.m_S_AddIpcam(2, Packet(2, SearchType.Onvif)));
            Assert.Equal((byte)SearchType.Basic, manager.m_F_t_GetIpCamSearchType(0));
            Assert.Equal(2, manager.m_F_n_GetIpCamNum());
        }

        [Fact]
        public void HttpsOnlyWhenThePolicyIsHttpsAndHttpsIsEnabled()
        {
            BrowsePacketManager manager = new BrowsePacketManager();
            // Only the first camera has both the https policy and https enabled. The other two
            // each lack one of these.
            manager.m_S_AddIpcam(1, Packet(1, SearchType.Basic, "https", "yes"));
            manager.m_S_AddIpcam(2, Packet(2, SearchType.Basic, "https", "no"));
            manager.m_S_AddIpcam(3, Packet(3, SearchType.Basic, "http", "yes"));

            // With the second argument true, the https camera reports its HTTPS port 8443, while
            // each http camera reports 80 instead of its web port 8080.
            ProtocolAndPort https = manager.m_F_s_CheckHttpOrHttps(0, true);
            Assert.Equal("https", https.vm_sProtocol);
            Assert.Equal(8443, https.vm_nPort);
            foreach (int plain in new[] { 1, 2 })
            {
                Assert.Equal("http", manager.m_F_s_CheckHttpOrHttps(plain).vm_sProtocol);
                Assert.Equal(8080, manager.m_F_s_CheckHttpOrHttps(plain).vm_nPort);
                Assert.Equal(80, manager.m_F_s_CheckHttpOrHttps(plain, true).vm_nPort);
            }
        }
    }
}
