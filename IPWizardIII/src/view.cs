/*
 * Two network helpers: one sends an ICMP echo to an address and reports whether a successful reply
 * came back, and the other reads two character buffers from a BrowsePacket's extra info to choose
 * between https and http for the device.
 */
using System;
using System.Windows.Forms;


namespace IP_Wizard_III
{
    class view
    {
        public Boolean m_F_b_Ping(String vm_sIp, int vm_nPort)
        {
            try
            {
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                // Any exception, such as an unresolvable host, and any status other than Success
                // give false.
                System.Net.NetworkInformation.PingReply result = ping.Send(vm_sIp);
                ping.Dispose();
                if (result != null && result.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public String m_F_s_CheckHttpOrHttpsByBrowsePacket(BrowsePacket vm_tPacket)
        {
            char[] httpbuf = vm_tPacket.vm_tExtInfo.vm_sSystemBoaGroupPolicy;
            char[] httpsbuf = vm_tPacket.vm_tExtInfo.vm_sHttpsenable;

            String systemBoaGroupStr = DataConverter.m_F_s_ASCIIToStr(httpbuf);
            String httpsenableStr = DataConverter.m_F_s_ASCIIToStr(httpsbuf);

            // Both values must match exactly, "https" and "yes"; anything else falls back to
            // "http".
            if (systemBoaGroupStr == "https" && httpsenableStr == "yes")
            {
                return "https";
            }
            return "http";
        }
    }
}
