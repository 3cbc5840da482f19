using System.Linq;
using System.Windows.Forms;
using IP_Wizard_III;
using IP_Wizard_III.Tool;
using IPAddressControlLib;
using Xunit;

namespace IPWizard.Tests
{
    [Collection("Program")]
    public class LanTests
    {
        private const string Mac = "00-00-5E-00-53-31";
        private readonly ProgramHarness program;

        public LanTests(ProgramHarness program)
        {
            this.program = program;
        }

        private void StartOneCamera()
        {
            program.StartCameras("{\"cameras\": [{\"id\": \"a\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:31\", \"ip\": \"192.0.2.40\","
                + " \"gateway\": \"192.0.2.254\", \"dns1\": \"192.0.2.53\"},"
                + " {\"id\": \"b\", \"device\": \"ipw-cam-a\", \"mac\": \"00:00:5E:00:53:32\", \"ip\": \"192.0.2.42\"}]}");
            program.Search();
            OpenLanPage();
        }

        private void OpenLanPage()
        {
            program.Select(Mac);
            program.Click("button_LAN_Click");
        }

        private string Field(string name, string text = null)
        {
            IPAddressControl field = program.Get<IPAddressControl>(name);
            return program.Ui(() =>
            {
                if (text != null)
                {
                    field.Text = text;
                }
                return field.Text;
            });
        }

        private string Submit()
        {
            program.Click("button_LAN2submit_Click");
            string message = program.TakeMessageBox(3000);
            ProgramHarness.WaitUntil(() => program.Ui(() => !program.Get<Timer>("timer_wait").Enabled), 30000);
            program.WaitForSearch();
            return message;
        }

        [Fact]
        public void StaticSettingsAndANewPasswordReachTheCameraThenDhcp()
        {
            StartOneCamera();
            Assert.Same(program.Get<TabPage>("tabPage_LAN1"), program.Page());
            Assert.Equal(new[] { "192.0.2.40", "255.255.255.0", "192.0.2.254", "192.0.2.53", "..." },
                new[] { "ipAddressControl_IP_Address", "ipAddressControl_Subnet_Mask", "ipAddressControl_Gateway", "ipAddressControl_DNS1", "ipAddressControl_DNS2" }.Select(f => Field(f)));

            Field("ipAddressControl_IP_Address", "192.0.2.41");
            program.Click("button_LAN1next_Click");
            Assert.Same(program.Get<TabPage>("tabPage_LAN2"), program.Page());
            program.Ui(() =>
            {
                program.Get<CheckBox>("checkBox_Change_Password").Checked = true;
                program.Get<TextBox>("textBox_New_Password__LAN").Text = "pw&2";
                program.Get<TextBox>("textBox_Confirm_Password__LAN").Text = "pw&2";
            });
            Assert.Null(Submit());

            Assert.Contains(program.Rows(), r => r[3] == Mac && r[1] == "192.0.2.41");
            Assert.Equal("Password is incorrect", program.Form.MC.m_F_s_HttpConnectPrepare(Mac, "admin", "admin").status);
            Assert.Equal("OK", program.Form.MC.m_F_s_HttpConnectPrepare(Mac, "admin", "pw&2").status);

            program.Ui(() => program.Get<TextBox>("textBox_Password").Text = "pw&2");
            OpenLanPage();
            program.Ui(() => program.Get<RadioButton>("radioButton_DHCP_IP").Checked = true);
            program.Click("button_LAN1next_Click");
            Assert.Null(Submit());
            OpenLanPage();
            Assert.True(program.Ui(() => program.Get<RadioButton>("radioButton_DHCP_IP").Checked));
            program.Click("button_LAN1back_Click");
            Assert.Equal("ON", program.Ui(() => program.Get<TextBox>("textBox_DHCP").Text));
            program.Ui(() => program.Get<TextBox>("textBox_Password").Text = "admin");
        }

        [Fact]
        public void BadFieldsDifferingPasswordsAndAnAddressInUseAreRefusedOrAsked()
        {
            StartOneCamera();
            Field("ipAddressControl_Subnet_Mask", "255.0.255.0");
            Field("ipAddressControl_Gateway", "192.0.2");
            program.Click("button_LAN1next_Click");
            Assert.Equal("The data is invalid.", program.TakeMessageBox(3000));
            Assert.Equal(Customization.vg_sPasswordErrorBackgroundColor, program.Ui(() => program.Get<IPAddressControl>("ipAddressControl_Subnet_Mask").BackColor));
            Assert.Equal(Customization.vg_sPasswordErrorBackgroundColor, program.Ui(() => program.Get<IPAddressControl>("ipAddressControl_Gateway").BackColor));
            Assert.Equal(Customization.vg_sAreaBox_TextBox_BackgroundColor, program.Ui(() => program.Get<IPAddressControl>("ipAddressControl_IP_Address").BackColor));
            Assert.Same(program.Get<TabPage>("tabPage_LAN1"), program.Page());

            Field("ipAddressControl_Subnet_Mask", "255.255.255.0");
            Field("ipAddressControl_Gateway", "192.0.2.254");
            Field("ipAddressControl_IP_Address", "192.0.2.42");
            program.Click("button_LAN1next_Click");
            Assert.Equal("This IP address is used by another camera. Use it anyway?", program.TakeMessageBox(3000, 1));
            Assert.Same(program.Get<TabPage>("tabPage_LAN1"), program.Page());

            Field("ipAddressControl_IP_Address", "192.0.2.43");
            program.Click("button_LAN1next_Click");
            program.Ui(() =>
            {
                program.Get<CheckBox>("checkBox_Change_Password").Checked = true;
                program.Get<TextBox>("textBox_New_Password__LAN").Text = "one";
                program.Get<TextBox>("textBox_Confirm_Password__LAN").Text = "two";
            });
            program.Click("button_LAN2submit_Click");
            Assert.Equal("The password and the confirm password differ.", program.TakeMessageBox(3000));
            program.Click("button_LAN2back_Click");
            Assert.Same(program.Get<TabPage>("tabPage_LAN1"), program.Page());
            program.Click("button_LAN1back_Click");
            Assert.Same(program.Get<TabPage>("tabPage_Sub"), program.Page());
            Assert.Equal("OK", program.Form.MC.m_F_s_HttpConnectPrepare(Mac, "admin", "admin").status);
        }

        [Fact]
        public void AddressRulesOfThePages()
        {
            Assert.True(ValidChecker.m_F_bIsValidIp("192.0.2.1", false));
            Assert.False(ValidChecker.m_F_bIsValidIp("192.0.2", false));
            Assert.False(ValidChecker.m_F_bIsValidIp("192.0.2.256", false));
            Assert.False(ValidChecker.m_F_bIsValidIp("...", false));
            Assert.True(ValidChecker.m_F_bIsValidIp("...", true));
            Assert.True(ValidChecker.m_F_bIsValidSubnetMask("255.255.255.0"));
            Assert.True(ValidChecker.m_F_bIsValidSubnetMask("255.255.0.0"));
            Assert.False(ValidChecker.m_F_bIsValidSubnetMask("255.0.255.0"));
            Assert.False(ValidChecker.m_F_bIsValidSubnetMask("255.255.255.1"));
        }
    }
}
