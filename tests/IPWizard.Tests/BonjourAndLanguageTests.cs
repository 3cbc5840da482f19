using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using AxLorneTra;
using IP_Wizard_III;
using Xunit;

namespace IPWizard.Tests
{
    [Collection("Program")]
    public class BonjourAndLanguageTests
    {
        private readonly ProgramHarness program;

        public BonjourAndLanguageTests(ProgramHarness program)
        {
            this.program = program;
        }

        private static string[] LinkLocal(string card)
        {
            return NetworkInterface.GetAllNetworkInterfaces().Single(n => n.Name == card).GetIPProperties().UnicastAddresses
                .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                .Select(a => a.Address.ToString()).Where(a => a.StartsWith("169.254.")).ToArray();
        }

        [Fact]
        public void ACameraOutsideTheCardsSubnetIsReachedAtItsBonjourAddressThroughTheCardsAlias()
        {
            Assert.Single(LinkLocal("ipw-card"));
            program.StartCameras(ProgramHarness.DefaultCameras);
            program.Search();

            HttpConnectPrepareData camera = program.Form.MC.m_F_s_HttpConnectPrepare("00-00-5E-00-53-04", "admin", "admin");
            Assert.Equal("OK", camera.status);
            Assert.Equal("169.254.20.20", camera.vm_sIp);

            program.Select("00-00-5E-00-53-04");
            program.Click("button_View_Click");
            TextBox connection = program.Get<TextBox>("textBox_Connection");
            ProgramHarness.WaitUntil(() => program.Ui(() => connection.Text) == "Success", 20000);
            Assert.StartsWith("rtsp://169.254.20.20/", program.Get<AxPLCamV>("axPLCamV").MediaURL);
        }

        [Fact]
        public void TheBonjourAddressIsAFreeOneOnTheChosenCardAndMovesWithTheCard()
        {
            program.StartCameras(ProgramHarness.DefaultCameras);
            Bonjour bonjour = new Bonjour();
            bonjour.m_S_InitBoujourIp();
            Assert.Equal("192.0.2.1", bonjour.m_F_s_GetIpFromNetworkCard());
            Assert.Equal(2, LinkLocal("ipw-card").Length);
            bonjour.m_S_ChangeNewBonjourIp("198.51.100.1");
            Assert.Single(LinkLocal("ipw-card"));
            string[] added = LinkLocal("ipw-card2");
            Assert.Single(added);
            Assert.NotEqual("169.254.20.20", added[0]);
            Assert.Equal("255.255.255.0", bonjour.m_F_s_GetSubMaskIpFromNetworkCard());
            bonjour.m_S_DeleteBoujourIp();
            Assert.Empty(LinkLocal("ipw-card2"));
        }

        [Fact]
        public void TheLanguageComesFromLanguageIniOrTheParameterFilesDefault()
        {
            string ini = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Language.ini");
            try
            {
                File.Delete(ini);
                Assert.Equal("En-US", program.Form.MC.m_S_GetInitLanguage());
                Assert.Equal("En-US", File.ReadAllText(ini).Trim());

                File.WriteAllText(ini, "");
                Assert.Equal("En-US", program.Form.MC.m_S_GetInitLanguage());

                File.WriteAllText(ini, "xx-XX\n");
                Assert.Equal("xx-XX", program.Form.MC.m_S_GetInitLanguage());
                Assert.Equal(-1, IO.m_F_n_GetIndexFromLanguageId("xx-XX"));
                Assert.Equal(0, IO.m_F_n_GetIndexFromLanguageId("En-US"));
            }
            finally
            {
                File.WriteAllText(ini, "En-US");
            }
        }
    }
}
