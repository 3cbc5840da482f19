using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IP_Wizard_III;
using Xunit;

namespace IPWizard.Tests
{
    [Collection("Program")]
    public class BatchTests
    {
        private const string A = "00-00-5E-00-53-51";
        private const string B = "00-00-5E-00-53-52";
        private const string C = "00-00-5E-00-53-53";
        private const string Locked = "00-00-5E-00-53-54";
        private readonly ProgramHarness program;

        public BatchTests(ProgramHarness program)
        {
            this.program = program;
            program.StartCameras("{\"cameras\": ["
                + "{\"id\": \"a\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:51\", \"ip\": \"192.0.2.60\", \"dns1\": \"192.0.2.53\"},"
                + "{\"id\": \"b\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:52\", \"ip\": \"192.0.2.61\", \"https\": true},"
                + "{\"id\": \"c\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:53\", \"ip\": \"192.0.2.62\"},"
                + "{\"id\": \"d\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:54\", \"ip\": \"192.0.2.63\", \"password\": \"other\"},"
                + "{\"id\": \"e\", \"kind\": \"onvif\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:55\", \"ip\": \"192.0.2.64\"}]}");
            program.Search();
        }

        private ListView List
        {
            get { return program.Get<ListView>("IpCamListView"); }
        }

        /// <summary>
        /// Opens batch mode, checks the rows of the given cameras and goes to the chosen page.
        /// </summary>
        private void Choose(string radio, params string[] macs)
        {
            program.Click("button_Batch_Click");
            Assert.Equal(new[] { A, B, C, Locked }, program.Rows().Select(r => r[4]).OrderBy(m => m));
            program.Ui(() =>
            {
                program.Get<RadioButton>(radio).Checked = true;
                foreach (ListViewItem item in List.Items)
                {
                    item.Checked = macs.Contains(item.SubItems[4].Text);
                }
            });
            program.Click("button_Next__BATCH_Click");
        }

        /// <summary>
        /// Applies the page and waits for the done page; returns the success and fail counts.
        /// </summary>
        private int[] Apply(string handler)
        {
            program.Click(handler);
            TabControl tabs = program.Get<TabControl>("tabControl_Sub");
            ProgramHarness.WaitUntil(() => program.Ui(() => tabs.SelectedTab) == program.Get<TabPage>("tabPage_BATCH_DONE"), 60000);
            return new[] { "label_SuccessCount_BATCH_DONE", "label_FailCount_BATCH_DONE" }.Select(l => int.Parse(program.Ui(() => program.Get<Label>(l).Text))).ToArray();
        }

        private string Status(string mac)
        {
            return program.Rows().Single(r => r[4] == mac)[6];
        }

        private string Get(string mac, string group)
        {
            HttpConnectPrepareData camera = program.Form.MC.m_F_s_HttpConnectPrepare(mac, "admin", "admin");
            httpResponse answer = program.Form.MC.m_F_t_CgiCommand(camera.vm_sProtocol, camera.vm_sIp, camera.vm_nPort, "param.cgi?action=list&group=" + group, "admin", "admin");
            return answer.vm_sContent.Split('\n').Single(l => l.StartsWith(group + "=")).Substring(group.Length + 1);
        }

        private void Set(string mac, string change)
        {
            HttpConnectPrepareData camera = program.Form.MC.m_F_s_HttpConnectPrepare(mac, "admin", "admin");
            Assert.Equal("OK", program.Form.MC.m_F_t_CgiCommand(camera.vm_sProtocol, camera.vm_sIp, camera.vm_nPort, "config.cgi?action=update&" + change, "admin", "admin").vm_sStatus);
            string[] pair = change.Split('=');
            ProgramHarness.WaitUntil(() => Get(mac, pair[0]) == pair[1], 5000);
        }

        [Fact]
        public void FirmwareReachesEachCheckedCameraAndAFailingOneIsCounted()
        {
            string firmware = Path.Combine(Path.GetTempPath(), "ipw-firmware.pck");
            // About 0.7 KB: the camera reads as many bytes as the upload declares, and no more.
            File.WriteAllText(firmware, "V9.9.9\n" + new string('0', 683));
            Choose("radioButton_Batch_Firmware_Upgrade__BATCH", A, B, Locked);
            program.Ui(() => program.Get<TextBox>("textBox_Path__BATCH_FIRMWARE").Text = firmware);

            Assert.Equal(new[] { 2, 1 }, Apply("button_Apply__BATCH_FIRMWARE_Click"));
            Assert.Equal("OK", Status(A));
            Assert.Equal("OK", Status(B));
            Assert.Equal("Password is incorrect", Status(Locked));
            Assert.Equal("", Status(C));

            program.Click("button_Finish__BATCH_DONE_Click");
            program.WaitForSearch();
            string[][] rows = program.Rows();
            Assert.Equal("V9.9.9", rows.Single(r => r[3] == A)[4]);
            Assert.Equal("V9.9.9", rows.Single(r => r[3] == B)[4]);
            Assert.NotEqual("V9.9.9", rows.Single(r => r[3] == C)[4]);
        }

        [Fact]
        public void BackupWritesOneFilePerCheckedCameraAndRestoreGivesItsStateBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ipw-backup");
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
            Choose("radioButton_Batch_Backup_Setting__BATCH", A, B);
            program.Ui(() => program.Get<TextBox>("textBox_Path__BATCH_BACKUP").Text = folder);
            Assert.Equal(new[] { 2, 0 }, Apply("button_Apply__BATCH_BACKUP_Click"));
            Assert.Equal(new[] { A + "_Backup.bin", B + "_Backup.bin" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));

            program.Click("button_Back__BATCH_DONE_Click");
            Set(A, "Network.Resolver.NameServer1=192.0.2.99");
            program.Ui(() => program.Get<RadioButton>("radioButton_Batch_Restore_Setting__BATCH").Checked = true);
            program.Click("button_Next__BATCH_Click");
            program.Ui(() => program.Get<TextBox>("textBox_Path__BATCH_RESTORE").Text = folder);
            Assert.Equal(new[] { 2, 0 }, Apply("button_Apply__BATCH_RESTORE_Click"));
            ProgramHarness.WaitUntil(() => Get(A, "Network.Resolver.NameServer1") == "192.0.2.53", 5000);
        }

        [Fact]
        public void FactoryDefaultResetsEachCheckedCamera()
        {
            Set(A, "Network.Resolver.NameServer1=192.0.2.98");
            Set(C, "Network.Resolver.NameServer1=192.0.2.98");
            Choose("radioButton_Batch_Factory_Default__BATCH", A);
            Assert.Equal(new[] { 1, 0 }, Apply("button_Apply__BATCH_FACTORY_Click"));
            ProgramHarness.WaitUntil(() => Get(A, "Network.Resolver.NameServer1") == "192.0.2.53", 5000);
            Assert.Equal("192.0.2.98", Get(C, "Network.Resolver.NameServer1"));
        }

        [Fact]
        public void NothingIsSentWithoutACheckedCameraOrAPathAndTheHeaderTogglesAll()
        {
            Choose("radioButton_Batch_Backup_Setting__BATCH");
            program.Ui(() => program.Get<TextBox>("textBox_Path__BATCH_BACKUP").Text = Path.GetTempPath());
            program.Click("button_Apply__BATCH_BACKUP_Click");
            Assert.Equal("The data is invalid.", program.TakeMessageBox(3000));

            program.Call("IpCamListView_ColumnClick", List, new ColumnClickEventArgs(0));
            Assert.True(program.Ui(() => List.Items.Cast<ListViewItem>().All(i => i.Checked)));
            program.Ui(() => program.Get<TextBox>("textBox_Path__BATCH_BACKUP").Text = "");
            program.Click("button_Apply__BATCH_BACKUP_Click");
            Assert.Equal("The data is invalid.", program.TakeMessageBox(3000));
            program.Call("IpCamListView_ColumnClick", List, new ColumnClickEventArgs(0));
            Assert.True(program.Ui(() => List.Items.Cast<ListViewItem>().All(i => !i.Checked)));
            Assert.Equal(new[] { "", "", "", "" }, program.Rows().Select(r => r[6]));

            program.Click("button_Back__BATCH_BACKUP_Click");
            program.Click("button_Back__BATCH_Click");
            program.WaitForSearch();
            Assert.Equal(5, program.Rows().Length);
        }
    }
}
