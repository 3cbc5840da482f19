/*
 * Turns the browse packets held by GB.vg_cBrowsePacketManager into display and connection data for
 * the main form, and parses text replies from a camera's CGI interface. List rows, LAN1 data and
 * second-interface data are built by finding a packet by position or by MAC and converting its raw
 * address, mask, gateway and DNS integers to strings. m_F_s_HttpConnectPrepare ties several
 * methods together: m_F_s_DevicePing chooses between the device IP and the Bonjour IP,
 * m_F_s_CheckUsernameAndPassword tests the credentials over HTTP, and only then are protocol, port
 * and address returned. The remaining methods split key:value or key=value reply text into
 * structs, or read the start-up language from Language.ini, writing the default back when the file
 * is missing or empty.
 */
namespace IP_Wizard_III
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Stateless apart from the form reference: every method reads the shared packet manager or an
    /// HTTP reply and returns a fresh struct, so methods can be called in any order once packets
    /// exist.
    /// </summary>
    public class ctrlController
    {

        /// <summary>
        /// Form passed to the constructor; set once and not reassigned here.
        /// </summary>
        public CMainForm vg_cMainFrom;

        public ctrlController(CMainForm vm_cMainFrom)
        {
            vg_cMainFrom = vm_cMainFrom;
            // Creating the controller also stores it in the form's MC member, so the form and
            // controller point at each other after construction.
            vg_cMainFrom.MC = this;
        }

       



        /// <summary>
        /// Builds one list row for the camera at a position. It works on a ToArray copy of the
        /// device title, so writing zero at byte 31 leaves the stored packet unchanged. Port text
        /// comes from the protocol check, and the MAC and firmware text come straight from the
        /// packet.
        /// </summary>
        public listViewItemStruct m_F_tGetIpCamListViewItem(int vm_nIndex)
        {
            // Every field starts as an empty string, so both early returns below give a blank row
            // rather than null fields.
            listViewItemStruct vl_tListViewItem = new listViewItemStruct()
            {
                vm_sDeviceName = "",
                vm_sIp = "",
                vm_sMac = "",
                vm_sPort = "",
                vm_sFirmwareVersion = "",

            };

            //--防呆 沒有任何列表資料--
            if (GB.vg_cBrowsePacketManager.m_F_n_GetIpCamNum() == 0)
            {
                return vl_tListViewItem;
            }

            // An index equal to or past the count also gives the blank row: with 3 cameras, index
            // 3 returns blanks.
            if (vm_nIndex >= GB.vg_cBrowsePacketManager.m_F_n_GetIpCamNum())
            {
                return vl_tListViewItem;
            }


            //-------------------------
            // 從 DeviceName 開始到結束。
            //--------------------
            byte[] RawDeviceName = GB.vg_cBrowsePacketManager[vm_nIndex].vm_tExtInfo.vm_sExDeviceTitle.ToArray();

            // 最後一個 byte 設為 0
            RawDeviceName[31] = 0;
            // The title buffer must be at least 32 bytes, since byte 31 is overwritten with zero.
            // The text is cut at the first zero byte.
            String vl_sDeviceName = DataConverter.m_F_s_ASCIIToStr(RawDeviceName);





            //------------------------
            // Internel IP Ex : "255.255.255.255"
            //-------------------
            UInt32 vl_nIpAddr = GB.vg_cBrowsePacketManager[vm_nIndex].vm_tPayload.vm_nIP_Addr;
            String vl_sIp = DataConverter.m_F_s_IpToStr(vl_nIpAddr);





            //------------------------
            // http or https port
            //-------------------
            ProtocolAndPort vl_tProtocolAndPort = GB.vg_cBrowsePacketManager.m_F_s_CheckHttpOrHttps(vm_nIndex, false);

            // The check is called with false here but with true in m_F_s_HttpConnectPrepare. Only
            // the port reaches the row; the protocol half of the result is not shown.
            String vl_sPort = vl_tProtocolAndPort.vm_nPort.ToString();


            //------------------------
            //   Mac EX : 00-40-8C-19-2C-AE
            //-------------------
            // BitConverter writes each byte as two upper-case hex digits joined by hyphens, e.g.
            // 00-40-8C-19-2C-AE, so the row uses that form and not colons.
            String vl_sMac = BitConverter.ToString(GB.vg_cBrowsePacketManager[vm_nIndex].vm_tPayload.vm_bMAC, 0);


            //------------------------
            //  Firmware Version :
            //-------------------
            // The text is cut at the first zero byte; a full field has none and is kept whole.
            String vl_sFirmwareVersion = DataConverter.m_F_s_ASCIIToStr(GB.vg_cBrowsePacketManager[vm_nIndex].vm_tExtInfo.vm_sFwVersion);

            // The fields are filled only after every conversion has run, so a returned item is
            // either all blanks or a complete row.
            vl_tListViewItem.vm_sDeviceName = vl_sDeviceName;
            vl_tListViewItem.vm_sIp = vl_sIp;
            vl_tListViewItem.vm_sMac = vl_sMac;
            vl_tListViewItem.vm_sPort = vl_sPort;
            vl_tListViewItem.vm_sFirmwareVersion = vl_sFirmwareVersion;

            return vl_tListViewItem;

        }



        /// <summary>
        /// Returns "ok" only when four tests all pass: the PC address splits into four dot parts,
        /// the device mask text equals the PC mask text, both addresses fall in the same masked
        /// network, and a ping on port 80 succeeds. Any other outcome, including an exception,
        /// returns "boujour". The caller uses that to pick the Bonjour address.
        /// </summary>
        public string m_F_s_DevicePing(string vm_sIp , string vm_sBoujourIp, string vm_sSubNetMaskIp)
        {
            view vl_cView = new view();

            // The PC address comes from the network card. If it does not split into exactly four
            // parts, the subnet tests are skipped and the result is "boujour".
            var vl_sLocalIp = GB.vg_cBonjour.m_F_s_GetIpFromNetworkCard();

            var splitLocalIp = vl_sLocalIp.Split('.');

            
            var splitIp = vm_sIp.Split('.');

            bool vl_b_CompareIpRet = true;

            if (splitLocalIp.Length == 4)
            {
                try
                {
                    var vl_sDeviceSunetMask = vm_sSubNetMaskIp;

                    var vl_sSubMaskIp = GB.vg_cBonjour.m_F_s_GetSubMaskIpFromNetworkCard();

                    //-------------------------------------------
                    // Check PC submask IP and device submask IP , Is equal ?
                    //----------------------
                    bool b_the_SubNetMask_Is_Same_As_This_PC = true;
                    if (vl_sDeviceSunetMask == vl_sSubMaskIp)
                    {
                        b_the_SubNetMask_Is_Same_As_This_PC = true;
                    }
                    else
                    {
                        b_the_SubNetMask_Is_Same_As_This_PC = false;
                    }


                    //-------------------------------------------
                    // Check PC submask IP and device submask IP , Is equal ?
                    // If equal , it is ip segement check.
                    //---------------------
                    bool b_IpSegement_Is_Same_As_This_PC = false;
                    if (true == b_the_SubNetMask_Is_Same_As_This_PC)
                    {
                        b_IpSegement_Is_Same_As_This_PC = IsSamePublicIp(vl_sLocalIp, vm_sIp, vl_sDeviceSunetMask);
                    }


                    if (true == b_the_SubNetMask_Is_Same_As_This_PC && b_IpSegement_Is_Same_As_This_PC != false)
                    {
                        vl_b_CompareIpRet = true; 
                    }
                    else
                    {
                        vl_b_CompareIpRet = false; 
                    }

                }
                catch (Exception)
                {
                    // A parse error in any address string, such as a non-numeric part, lands here
                    // and sends the caller to the Bonjour address.
                    vl_b_CompareIpRet = false;
                }
            }
            else
            {
                vl_b_CompareIpRet = false;
            }

            if (vl_b_CompareIpRet == true)
            {
                // The ping runs only when both tests pass, and it always uses port 80 whatever
                // protocol the device is later reached on.
                bool vl_bJConPingRetu_OK = vl_cView.m_F_b_Ping(vm_sIp, 80);
                if (vl_bJConPingRetu_OK)
                {
                    return "ok";
                }
            }
            // Reached after a failed test or a failed ping.
            return "boujour";
        }

        /// <summary>
        /// Sends a config.cgi list request for one Bonjour setting with a 7000 ms timeout and
        /// returns only the reply's status text. The content is dropped, because the caller needs
        /// only "OK", "Unauthorized", "Timeout" or "BadRequest".
        /// </summary>
        public string m_F_s_CheckUsernameAndPassword(string vm_sProtocol, string vm_sIp, int vm_nPort, String vm_sUserName, String vm_sPassWord)
        {
            return Httper.m_F_t_SendCommand(vm_sProtocol, vm_sIp, vm_nPort, "config.cgi?action=list&group=Network.Bonjour.Enabled", vm_sUserName, vm_sPassWord, 7000).vm_sStatus;
        }


        public Boolean IsSamePublicIp(string vm_sIp1, string vm_sIp2, string vm_sSubNetMask)
        {
            UInt32 vl_nIpAddr1 = IpStr2Uint(vm_sIp1);
            UInt32 vl_nIpAddr2 = IpStr2Uint(vm_sIp2);
            UInt32 vl_nDisplayMask = IpStr2Uint(vm_sSubNetMask);
            UInt32 vl_nPublicIp1 = vl_nIpAddr1 & vl_nDisplayMask;
            UInt32 vl_nPublicIp2 = vl_nIpAddr2 & vl_nDisplayMask;
            if (vl_nPublicIp1 == vl_nPublicIp2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 將IP值轉成U32的整數值
        /// </summary>
        /// <param name="vm_sIp"></param>
        /// <returns></returns>
        private UInt32 IpStr2Uint(string vm_sIp)
        {
            // Parts fill the array from slot 0, so fewer than four parts leave the low bytes zero:
            // "10.1" becomes 10.1.0.0. More than four parts index past the array and throw. A
            // non-numeric part makes Convert.ToUInt32 throw FormatException.
            string[] vl_IpPart = vm_sIp.Split('.');
            UInt32[] vl_IpList = new UInt32[4];
            for (int i = 0; i < vl_IpPart.Count(); i++)
            {
                vl_IpList[i] = Convert.ToUInt32(vl_IpPart[i]);
            }
            UInt32 vl_temp = vl_IpList[0] * 256 * 256 * 256;
            vl_temp += vl_IpList[1] * 256 * 256;
            vl_temp += vl_IpList[2] * 256;
            vl_temp += vl_IpList[3];
            return vl_temp;
        }









        /// <summary>
        /// Prepares an HTTP connection to the device with this MAC. It picks an address through
        /// m_F_s_DevicePing, gets the protocol and port from the packet manager, and checks the
        /// credentials against that address. Only a status of "OK" carries a usable address, port
        /// and protocol.
        /// </summary>
        public HttpConnectPrepareData m_F_s_HttpConnectPrepare(String vm_sMac, String vm_sUserName, String vm_sPassWord) 
        {
            // The packet is found here through the manager's MAC indexer. The protocol check below
            // finds the position by the same MAC through m_F_n_GetIndexByMac.
            BrowsePacket vl_cBrowsePacket = GB.vg_cBrowsePacketManager[vm_sMac];

            UInt32 vl_nIpAddr = vl_cBrowsePacket.vm_tPayload.vm_nIP_Addr;
            String vl_sIp = DataConverter.m_F_s_IpToStr(vl_nIpAddr);

            UInt32 vl_BonjorIp = vl_cBrowsePacket.vm_tExtInfo.vm_nBonjouIP;
            String vl_sBonjourIp = DataConverter.m_F_s_IpToStr(vl_BonjorIp);

            UInt32 vl_nSubnetMask = vl_cBrowsePacket.vm_tPayload.vm_nNetMask;
            String vl_sSubnetMask = DataConverter.m_F_s_IpToStr(vl_nSubnetMask);

            


            // Blank address and protocol with port 0 are what every failure path returns, so
            // callers must test status against "OK" before using the other fields.
            HttpConnectPrepareData vl_tReturn = new HttpConnectPrepareData();

            vl_tReturn.status = "";
            vl_tReturn.vm_nPort = 0;
            vl_tReturn.vm_sIp = "";
            vl_tReturn.vm_sProtocol = "";


            //-----------------------
            //  同網段且可 Ping 到時使用裝置 IP，否則改用 BonjourIp。
            //-----------------------
            string vl_sPingRetu = m_F_s_DevicePing(vl_sIp , vl_sBonjourIp , vl_sSubnetMask);

            string vl_sDeviceIp = "";

            // Only the two strings that m_F_s_DevicePing returns select an address; any other
            // value ends with "Connect fail".
            switch (vl_sPingRetu)
            {
                case "ok":
                    vl_sDeviceIp = vl_sIp;
                    break;

                case "boujour":
                    vl_sDeviceIp = vl_sBonjourIp;
                    break;

                default:
                    vl_tReturn.status = "Connect fail";
                    return vl_tReturn;
                    
            }


            int vl_nCBrowsePacketMananagerIndex = GB.vg_cBrowsePacketManager.m_F_n_GetIndexByMac(vm_sMac);

            // Passed true here and false in the list row. The protocol and port found here are
            // used for the credential check and are returned on success.
            ProtocolAndPort vl_tProtocolAndPort = GB.vg_cBrowsePacketManager.m_F_s_CheckHttpOrHttps(vl_nCBrowsePacketMananagerIndex, true);

            // The credentials are tried against whichever address was chosen above, so a Bonjour
            // fallback also means the login goes to the Bonjour IP.
            string vl_sUserNamePswChk = m_F_s_CheckUsernameAndPassword(vl_tProtocolAndPort.vm_sProtocol, vl_sDeviceIp, vl_tProtocolAndPort.vm_nPort, vm_sUserName, vm_sPassWord);

            // Status mapping: "Unauthorized" gives "Password is incorrect". "Timeout",
            // "BadRequest" and every other status that is not "OK" give "Connect fail".
            if (vl_sUserNamePswChk == "Unauthorized")
            {
                vl_tReturn.status = "Password is incorrect";
                return vl_tReturn;
            }

            else if (vl_sUserNamePswChk == "Timeout")
            {
                vl_tReturn.status = "Connect fail";
                return vl_tReturn;
            }

            else if (vl_sUserNamePswChk == "BadRequest")
            {
                vl_tReturn.status = "Connect fail";
                return vl_tReturn;
            }
            else if (vl_sUserNamePswChk != "OK")
            {
                vl_tReturn.status = "Connect fail";
                return vl_tReturn;
            }


            // Success is the only path that fills the address, port and protocol.
            vl_tReturn.status = "OK";
            vl_tReturn.vm_sIp = vl_sDeviceIp;
            vl_tReturn.vm_nPort = vl_tProtocolAndPort.vm_nPort;
            vl_tReturn.vm_sProtocol = vl_tProtocolAndPort.vm_sProtocol;
            
            return vl_tReturn;
        }





        /// <summary>
        /// 讀取 Video Profile Name，取最後一組已啟用的外觀名稱。
        /// </summary>
        /// <param name="vm_sProtocol"></param>
        /// <param name="vm_sIp"></param>
        /// <param name="vm_nPort"></param>
        /// <param name="vm_sUserName"></param>
        /// <param name="vm_sPassWord"></param>
        /// <returns></returns>
        public VideoProfileData m_F_s_GetVideoProfile(string vm_sProtocol, string vm_sIp, int vm_nPort, String vm_sUserName, String vm_sPassWord)
        {
            // The name starts empty and the error flag false, but both are overwritten on every
            // path below.
            VideoProfileData vl_tVideoProfile = new VideoProfileData();

            vl_tVideoProfile.vm_sProfileName = "";
            vl_tVideoProfile.vm_bErrer = false;

            // One request lists the Enabled and Name keys for appearances 1 to 9, so both arrays
            // below are filled from a single reply with a 7000 ms timeout.
            httpResponse vl_tHttpResponse = Httper.m_F_t_SendCommand(
                                                            vm_sProtocol,
                                                            vm_sIp, vm_nPort,
                                                            "param.cgi?action=list&group=Image.I0.Appearance1.Enabled,Image.I0.Appearance2.Enabled,Image.I0.Appearance3.Enabled,Image.I0.Appearance4.Enabled,Image.I0.Appearance5.Enabled,Image.I0.Appearance6.Enabled,Image.I0.Appearance7.Enabled,Image.I0.Appearance8.Enabled,Image.I0.Appearance9.Enabled,Image.I0.Appearance1.Name,Image.I0.Appearance2.Name,Image.I0.Appearance3.Name,Image.I0.Appearance4.Name,Image.I0.Appearance5.Name,Image.I0.Appearance6.Name,Image.I0.Appearance7.Name,Image.I0.Appearance8.Name,Image.I0.Appearance9.Name",
                                                            vm_sUserName, vm_sPassWord, 7000);

            //-----------------------
            // 檢查請求到的參數是否都可以相符對應。
            // 是才作下一步。
            //---------------------

            if (vl_tHttpResponse.vm_sStatus == "OK")
            {
                string[] lines =  

                vl_tHttpResponse.vm_sContent.Split('\n');

                string[] sOption = null;

                // The arrays hold 10 entries and are indexed by the enum values cast to int, so
                // which slots get used depends on those enum values.
                string[] sAppearEnabled = new string[10];
                string[] sAppearName = new string[10];

                for (int i = 0; i < lines.Length; i++)
                {
                    // Only lines that contain '=' and split into exactly two parts are read. A
                    // value that itself contains '=' splits into three parts and is dropped. Keys
                    // not listed in the switch are ignored, and a repeated key keeps its last
                    // value.
                    if (lines[i].IndexOf('=') >= 0)
                    {
                        sOption = lines[i].Split('=');
                        if (sOption.Length == 2)
                        {
                            switch (sOption[0])
                            {
                                case "Image.I0.Appearance1.Enabled":
                                    sAppearEnabled[(int)enumAppearenceEnabled.EnabledNo1] = sOption[1];
                                    break;
                                case "Image.I0.Appearance2.Enabled":
                                    sAppearEnabled[(int)enumAppearenceEnabled.EnabledNo2] = sOption[1];
                                    break;
                                case "Image.I0.Appearance3.Enabled":
                                    sAppearEnabled[(int)enumAppearenceEnabled.EnabledNo3] = sOption[1];
                                    break;
                                case "Image.I0.Appearance4.Enabled":
                                    sAppearEnabled[(int)enumAppearenceEnabled.EnabledNo4] = sOption[1];
                                    break;
                                case "Image.I0.Appearance5.Enabled":
                                    sAppearEnabled[(int)enumAppearenceEnabled.EnabledNo5] = sOption[1];
                                    break;
                                case "Image.I0.Appearance6.Enabled":
                                    sAppearEnabled[(int)enumAppearenceEnabled.EnabledNo6] = sOption[1];
                                    break;
                                case "Image.I0.Appearance7.Enabled":
                                    sAppearEnabled[(int)enumAppearenceEnabled.EnabledNo7] = sOption[1];
                                    break;
                                case "Image.I0.Appearance8.Enabled":
                                    sAppearEnabled[(int)enumAppearenceEnabled.EnabledNo8] = sOption[1];
                                    break;
                                case "Image.I0.Appearance9.Enabled":
                                    sAppearEnabled[(int)enumAppearenceEnabled.EnabledNo9] = sOption[1];
                                    break;

                                case "Image.I0.Appearance1.Name":
                                    sAppearName[(int)enumAppearenceName.NameNo1] = sOption[1];
                                    break;
                                case "Image.I0.Appearance2.Name":
                                    sAppearName[(int)enumAppearenceName.NameNo2] = sOption[1];
                                    break;
                                case "Image.I0.Appearance3.Name":
                                    sAppearName[(int)enumAppearenceName.NameNo3] = sOption[1];
                                    break;
                                case "Image.I0.Appearance4.Name":
                                    sAppearName[(int)enumAppearenceName.NameNo4] = sOption[1];
                                    break;
                                case "Image.I0.Appearance5.Name":
                                    sAppearName[(int)enumAppearenceName.NameNo5] = sOption[1];
                                    break;
                                case "Image.I0.Appearance6.Name":
                                    sAppearName[(int)enumAppearenceName.NameNo6] = sOption[1];
                                    break;
                                case "Image.I0.Appearance7.Name":
                                    sAppearName[(int)enumAppearenceName.NameNo7] = sOption[1];
                                    break;
                                case "Image.I0.Appearance8.Name":
                                    sAppearName[(int)enumAppearenceName.NameNo8] = sOption[1];
                                    break;
                                case "Image.I0.Appearance9.Name":
                                    sAppearName[(int)enumAppearenceName.NameNo9] = sOption[1];
                                    break;
                            }
                        }
                    }
                }

                // The error flag is set before the search and cleared only when an enabled slot is
                // found. So an OK reply with no "yes" value returns an empty name with vm_bErrer
                // true.
                vl_tVideoProfile.vm_sProfileName = "";

                //返回值先給個 Flag 。
                vl_tVideoProfile.vm_bErrer = true;

                // Walks downward from the EnabledNo9 slot and stops before index 0. The highest
                // slot whose Enabled text is exactly "yes" (case-sensitive) supplies the name.
                for (int i = (int)enumAppearenceEnabled.EnabledNo9; i > 0; i--)
                {
                    if (sAppearEnabled[i] == "yes")
                    {
                        vl_tVideoProfile.vm_sProfileName = sAppearName[i];

                        vl_tVideoProfile.vm_bErrer = false;

                        //只取第一組。
                        break;
                    }
                }
            }

            else
            {
                // A failed request returns the same empty name and true flag as a reply with no
                // enabled appearance, so callers cannot tell the two apart from the result.
                vl_tVideoProfile.vm_sProfileName = "";

                vl_tVideoProfile.vm_bErrer = true;
            }
            



            return vl_tVideoProfile;
        }




        /// <summary>
        /// 讀取 LAN1 應該被顯示的組態資訊。
        /// </summary>
        /// <returns></returns>
        public Lan1Data m_F_t_ReadLan1Data(String vm_sMac)
        {
            // Finds the packet's position by MAC, then reads it through the positional indexer.
            // The same lookup is used by m_F_t_WireLess2Data.
            int nIndex = GB.vg_cBrowsePacketManager.m_F_n_GetIndexByMac(vm_sMac);
            BrowsePacket vl_cBrowsePacket = GB.vg_cBrowsePacketManager[nIndex];
            // LAN1

            Byte vl_bIP_Stat = vl_cBrowsePacket.vm_tPayload.vm_bIP_Stat;
            bool vl_bIsStaticIp;
            // Only 0x01 counts as static. Every other status byte, including 0, is reported as not
            // static.
            if(vl_bIP_Stat == 0x01)
            {
                vl_bIsStaticIp = true;
            }
            else
            {
                vl_bIsStaticIp = false;
            }

            UInt32 vl_nIp = vl_cBrowsePacket.vm_tPayload.vm_nIP_Addr;
            String vl_sIp = DataConverter.m_F_s_IpToStr(vl_nIp);

            UInt32 vl_nMask = vl_cBrowsePacket.vm_tPayload.vm_nNetMask;
            String vl_sMask = DataConverter.m_F_s_IpToStr(vl_nMask);

            UInt32 vl_nGateway = vl_cBrowsePacket.vm_tPayload.vm_nGateway;
            String vl_sGateway = DataConverter.m_F_s_IpToStr(vl_nGateway);


            // The DNS servers come from the extended info block, while the address, mask and
            // gateway come from the payload.
            UInt32 vl_nDNS1 = vl_cBrowsePacket.vm_tExtInfo.vm_nDns1;
            String vl_sDNS1 = DataConverter.m_F_s_IpToStr(vl_nDNS1);

            UInt32 vl_nDNS2 = vl_cBrowsePacket.vm_tExtInfo.vm_nDns2;
            String vl_sDNS2 = DataConverter.m_F_s_IpToStr(vl_nDNS2);


            Lan1Data vl_tReturn = new Lan1Data()
            {
                IsStaticIp = vl_bIsStaticIp,
                vm_sIp = vl_sIp,
                vm_sMask = vl_sMask,
                vm_sGateway = vl_sGateway,
                vm_sDns1 = vl_sDNS1,
                vm_sDns2 = vl_sDNS2,
            };

            return vl_tReturn;

        }

        /// <summary>
        /// 讀取介面2應該被顯示的組態資訊。
        /// </summary>
        /// <param name="vm_sMac"></param>
        /// <param name="vm_sPromptChar"></param>
        /// <returns></returns>
        public WireLess2Data m_F_t_WireLess2Data(String vm_sMac, char vm_sPromptChar)
        {
            // Reads the same payload fields as m_F_t_ReadLan1Data (static flag, address, mask,
            // gateway) from the packet for this MAC, but leaves out DNS.
            int nIndex = GB.vg_cBrowsePacketManager.m_F_n_GetIndexByMac(vm_sMac);
            BrowsePacket vl_cBrowsePacket = GB.vg_cBrowsePacketManager[nIndex];
            // LAN1

            Byte vl_bIP_Stat = vl_cBrowsePacket.vm_tPayload.vm_bIP_Stat;
            bool vl_bIsStaticIp;
            if (vl_bIP_Stat == 0x01)
            {
                vl_bIsStaticIp = true;
            }
            else
            {
                vl_bIsStaticIp = false;
            }

            UInt32 vl_nIp = vl_cBrowsePacket.vm_tPayload.vm_nIP_Addr;
            String vl_sIp = DataConverter.m_F_s_IpToStr(vl_nIp);

            UInt32 vl_nMask = vl_cBrowsePacket.vm_tPayload.vm_nNetMask;
            String vl_sMask = DataConverter.m_F_s_IpToStr(vl_nMask);

            UInt32 vl_nGateway = vl_cBrowsePacket.vm_tPayload.vm_nGateway;
            String vl_sGateway = DataConverter.m_F_s_IpToStr(vl_nGateway);

            // Declared without new, so all four fields must be assigned before the return for the
            // method to compile. Adding a field to WireLess2Data means assigning it here too.
            WireLess2Data vl_tReturn;
            vl_tReturn.vm_bIsStaticIp = vl_bIsStaticIp;
            vl_tReturn.vm_sIpAddr = vl_sIp;
            vl_tReturn.vm_sMask = vl_sMask;

            //----------------
            // Gateway
            //---------------
            vl_tReturn.vm_sGateway = vl_sGateway;



            return vl_tReturn;

        }







        #region CH- > ML

        /// <summary>
        /// 
        /// </summary>
        /// <param name="vm_sProtocol"></param>
        /// <param name="vm_sIp"></param>
        /// <param name="vm_nPort"></param>
        /// <param name="vm_sCmd"></param>
        /// <param name="vm_sUserName"></param>
        /// <param name="vm_sPassWord"></param>
        /// <param name="vm_nTimeout"></param>
        /// <param name="vm_bReturnContent"></param>
        /// <returns></returns>
        public httpResponse m_F_t_CgiCommand(
                                        string vm_sProtocol, 
                                        string vm_sIp, 
                                        int vm_nPort, 
                                        string vm_sCmd, 
                                        string vm_sUserName, 
                                        string vm_sPassWord, 
                                        int vm_nTimeout = 7000,
                                        Boolean vm_bReturnContent = true
                                    )
        {

            // Passes every argument straight to Httper.m_F_t_SendCommand. Callers get a 7000 ms
            // timeout and the reply content unless they pass other values.
            return Httper.m_F_t_SendCommand
                                            (
                                                vm_sProtocol, 
                                                vm_sIp, 
                                                vm_nPort, 
                                                vm_sCmd, 
                                                vm_sUserName, 
                                                vm_sPassWord, 
                                                vm_nTimeout, 
                                                vm_bReturnContent
                                            );
        }


        /// <summary>
        /// 取得 Ap 的資訊，並使用 WirelessApItem 結構存储數据
        /// Ap 資訊的字串是格式：
        /// 範例：
        /// MAC:0C-52-56-01-7D-28\r\n
        /// SSID:SCM6264PS\r\n
        /// MODE:Manage\r\n
        /// CHANNEL:11\r\n
        /// ENCRYPTION:None\r\n
        /// SIGNAL:60\r\n
        /// WPAMETHOD:N/A\r\n
        /// CIPHERMODE:N/A\r\n
        /// 
        /// MAC:00-12-0E-52-CA-BB\r\n
        /// SSID:4201\r\n
        /// MODE:Manage\r\n
        /// CHANNEL:4201\r\n
        /// ENCRYPTION:WEP\r\n
        /// SIGNAL:95\r\n
        /// WPAMETHOD:N/A\r\n
        /// CIPHERMODE:N/A\r\n
        /// \r\n
        /// \r\n
        /// </summary>
        /// <param name="vm_sApInfoStr">AP 字符串</param>
        public WirelessApItem[] m_F_tSaveApItemInfo(string vm_sApInfoStr)
        {
            //---------------
            // 檢查尾端是否有兩個以上 「 \r\n\r\n」 誤判將導致多一個空格。
            //-------------
            int vl_nEndChk = vm_sApInfoStr.LastIndexOf("\r\n\r\n");

            // LastIndexOf finds the last pair of line breaks, and cutting there keeps the final
            // record's own line break. A reply ending "N/A\r\n\r\n\r\n" is cut to end at
            // "N/A\r\n". A match at index 0 is not cut, because the test needs a position above 0.
            if (vl_nEndChk > 0)
            {
                vm_sApInfoStr = vm_sApInfoStr.Substring(0, vl_nEndChk);
            }

            // Case-insensitive split on the marker. A reply with two records gives three parts,
            // with part 0 holding the text before the first marker (empty when the reply starts
            // with it). The result array gets one slot per part.
            string[] vl_sSplitWMac = Regex.Split(vm_sApInfoStr, "MAC:", RegexOptions.IgnoreCase);

            //陣列長度為 WirelessChannel 總數
            WirelessApItem[] vl_tSaveWirelessInfo = new WirelessApItem[vl_sSplitWMac.Length];
            string[] vl_sSplitWLine;
            string vl_sKey;
            string vl_sValue;

            // Starts at 1 because part 0 is not a record. The marker removed by the split is put
            // back so each record's first line parses like the others.
            for (int i = 1; i < vl_sSplitWMac.Length; i++)
            {
                //每行為'key:Value'的格式
                vl_sSplitWMac[i] = "MAC:" + vl_sSplitWMac[i];
                // After the trim, the last record splits into its lines plus one empty piece after
                // its final line break. The j < Length - 1 bound skips that piece.
                vl_sSplitWLine = Regex.Split(vl_sSplitWMac[i], "\r\n", RegexOptions.IgnoreCase);
                //將每行文字解析為key(MAC, SSID, ect..)及Value（ex:00-12-0E-52-CA-BB
                for (int j = 0; j < vl_sSplitWLine.Length - 1; j++)
                {
                    // The key is the text before the first ':'.
                    vl_sKey = vl_sSplitWLine[j].Split(':')[0];
                    // The value is everything after that first colon, so "MAC:00-12-0E-52-CA-BB"
                    // gives "00-12-0E-52-CA-BB", and a value that itself contains ':' is kept
                    // whole.
                    vl_sValue = vl_sSplitWLine[j].Substring(vl_sKey.Length + 1, vl_sSplitWLine[j].Length - vl_sKey.Length - 1);
                    switch (vl_sKey)
                    {
                        case "MAC":
                            vl_tSaveWirelessInfo[i].MAC = vl_sValue;
                            break;
                        case "SSID":
                            vl_tSaveWirelessInfo[i].SSID = vl_sValue;
                            break;
                        case "MODE":
                            vl_tSaveWirelessInfo[i].MODE = vl_sValue;
                            break;
                        case "CHANNEL":
                            vl_tSaveWirelessInfo[i].CHANNEL = vl_sValue;
                            break;
                        case "ENCRYPTION":
                            vl_tSaveWirelessInfo[i].ENCRYPTION = vl_sValue;
                            break;
                        case "SIGNAL":
                            vl_tSaveWirelessInfo[i].SIGNAL = vl_sValue;
                            break;
                        case "WPAMETHOD":
                            vl_tSaveWirelessInfo[i].WPAMETHOD = vl_sValue;
                            break;
                        case "CIPHERMODE":
                            vl_tSaveWirelessInfo[i].CIPHERMODE = vl_sValue;
                            break;
                    }
                }
            }
            // The loop never writes slot 0, so when its MAC is null the result is rebuilt without
            // it. Three slots become a two-item array that holds slots 1 and 2 in order.
            if (vl_tSaveWirelessInfo[0].MAC == null)
            {
                WirelessApItem[] vl_tRealenWirelessInfo = new WirelessApItem[vl_tSaveWirelessInfo.Length - 1];
                for (int j = 0; j < vl_tSaveWirelessInfo.Length - 1; j++)
                {
                    vl_tRealenWirelessInfo[j] = vl_tSaveWirelessInfo[j + 1];
                }
                //回傳各個 Ap 的資訊結構陣列
                return vl_tRealenWirelessInfo;
            }
            else
            {
                return vl_tSaveWirelessInfo;
            }
        }

        /// <summary>
        /// 解析回傳的無線網路參數，存入 WirelessIpCamInfo。
        /// </summary>
        /// <param name="vm_sInfoStr">回傳的 WirelessIpCam 資訊</param>
        public WirelessIpCamInfo m_F_tSaveWirelessIpCamInfo(string vm_sInfoStr)
        {

            //---------------
            // 檢查尾端是否有兩個以上。 「 \n\n\r\n」 誤判將導致多一個空格。
            //-------------
            int vl_nEndChk = vm_sInfoStr.LastIndexOf("\n\n\r\n");

            // Trims the same way on a "\n\n\r\n" ending. A match at index 0 is not cut.
            if (vl_nEndChk > 0)
            {
                vm_sInfoStr = vm_sInfoStr.Substring(0, vl_nEndChk);
            }



            WirelessIpCamInfo vl_tWirelessIpCamInfo = new WirelessIpCamInfo();

            // Each piece is one name=value line. A name repeated in the reply overwrites the
            // earlier value, and names not listed in the switch are ignored, so those fields keep
            // whatever the new WirelessIpCamInfo gave them.
            string[] vl_sSplitMessage = Regex.Split(vm_sInfoStr, "\n", RegexOptions.IgnoreCase);
            for (int i = 0; i < vl_sSplitMessage.Length; i++)
            {
                string vl_sParaName = vl_sSplitMessage[i].Split('=')[0];
                // Every line must contain '='. A line without one makes index 1 throw. The value
                // is all text after the first '='.
                string vl_sParaValue = vl_sSplitMessage[i].Split(new char[] { '=' }, 2)[1];
                switch (vl_sParaName)
                {
                    case "Network.Interface.I1.Active.MACAddress":
                        vl_tWirelessIpCamInfo.WireLessMac = vl_sParaValue;
                        break;
                    case "Network.Wireless.ESSID":
                        vl_tWirelessIpCamInfo.ESSID = vl_sParaValue;
                        break;
                    case "Network.Wireless.BSSID":
                        vl_tWirelessIpCamInfo.BSSID = vl_sParaValue;
                        break;
                    case "Network.Wireless.Mode":
                        vl_tWirelessIpCamInfo.Mode = vl_sParaValue;
                        break;
                    case "Network.Wireless.SecurityMode":
                        vl_tWirelessIpCamInfo.SecurityMode = vl_sParaValue;
                        break;
                    case "Network.Wireless.Channel":
                        vl_tWirelessIpCamInfo.Channel = vl_sParaValue;
                        break;
                    case "Network.Wireless.MaxChannel":
                        vl_tWirelessIpCamInfo.MaxChannel = vl_sParaValue;
                        break;
                    case "Network.Wireless.Active":
                        vl_tWirelessIpCamInfo.Active = vl_sParaValue;
                        break;
                    case "Network.Wireless.W0.Method":
                        vl_tWirelessIpCamInfo.W0_Method = vl_sParaValue;
                        break;
                    case "Network.Wireless.W0.SecurityMode":
                        vl_tWirelessIpCamInfo.W0_SecurityMode = vl_sParaValue;
                        break;
                    case "Network.Wireless.W0.Enabled":
                        vl_tWirelessIpCamInfo.W0_Enabled = vl_sParaValue;
                        break;
                    case "Network.Wireless.W0.GenerationMethod":
                        vl_tWirelessIpCamInfo.W0_GenerationMethod = vl_sParaValue;
                        break;
                    case "Network.Wireless.W0.Passphrase":
                        vl_tWirelessIpCamInfo.W0_Passphrase = vl_sParaValue;
                        break;
                    case "Network.Wireless.W0.Key":
                        vl_tWirelessIpCamInfo.W0_Key = vl_sParaValue;
                        break;
                    case "Network.Wireless.WEP.Authentication":
                        vl_tWirelessIpCamInfo.WEP_Authentication = vl_sParaValue;
                        break;
                    case "Network.Wireless.WEP.Enabled":
                        vl_tWirelessIpCamInfo.WEP_Enabled = vl_sParaValue;
                        break;
                    case "Network.Wireless.WEP.KeyLength":
                        vl_tWirelessIpCamInfo.WEP_KeyLength = vl_sParaValue;
                        break;
                    case "Network.Wireless.WEP.GenerationMethod":
                        vl_tWirelessIpCamInfo.WEP_GenerationMethod = vl_sParaValue;
                        break;
                    case "Network.Wireless.WEP.Passphrase":
                        vl_tWirelessIpCamInfo.WEP_Passphrase = vl_sParaValue;
                        break;
                    case "Network.Wireless.WEP.Key1":
                        vl_tWirelessIpCamInfo.WEP_Key1 = vl_sParaValue;
                        break;
                    case "Network.Wireless.WEP.Key2":
                        vl_tWirelessIpCamInfo.WEP_Key2 = vl_sParaValue;
                        break;
                    case "Network.Wireless.WEP.Key3":
                        vl_tWirelessIpCamInfo.WEP_Key3 = vl_sParaValue;
                        break;
                    case "Network.Wireless.WEP.Key4":
                        vl_tWirelessIpCamInfo.WEP_Key4 = vl_sParaValue;
                        break;
                    case "Network.Wireless.WEP.ActiveKey":
                        vl_tWirelessIpCamInfo.WEP_ActiveKey = vl_sParaValue;
                        break;

                }
            }
            return vl_tWirelessIpCamInfo;

        }
        #endregion

        #region 多語系
        /// <summary>
        /// 取得初始的語言
        /// </summary>
        /// <returns>系統語言</returns>
        public string m_S_GetInitLanguage()
        {
            // 檢查 Language.ini 是否存在
            bool bCheckLanguage = IO.m_F_s_CheckLanguageiniExist();

            // 如果 Language.ini 不存在，創建新的並寫入系統語言
            if (!bCheckLanguage)
            {
                // First run: the file is created with the default language, and that same default
                // is returned without reading the file back.
                IO.m_F_WriteLanguageini(Customization.vg_sDefaultLanguage);
                return Customization.vg_sDefaultLanguage;
            }

            // 如果 Language.ini 存在，讀取裏面儲存的語系文檔
            string[] sReadLanguage = IO.m_F_ReadLanguageini();

            // 如果取得的路徑為空，代表 Language.ini 為空，重新併入系統語言
            if (sReadLanguage.Length <= 0)
            {
                // An existing but empty file is rewritten with the default. Otherwise the first
                // entry read is returned as it is.
                IO.m_F_WriteLanguageini(Customization.vg_sDefaultLanguage);
                return Customization.vg_sDefaultLanguage;
            }

            // 如果沒有問題，將 Language.ini 存有的語言路徑 return 回去
            return sReadLanguage[0];

        }



        #endregion


        /// <summary>
        /// Result of m_F_t_WireLess2Data: address, mask and gateway as strings plus the static
        /// flag.
        /// </summary>
        public struct WireLess2Data
        {
            /// <summary>
            /// True only when the packet's IP status byte is 0x01.
            /// </summary>
            public bool vm_bIsStaticIp;

            public String vm_sIpAddr;
            public String vm_sMask;
            public String vm_sGateway;
        }





        

    }
}
