/*
 * Exposes a static check that passes an index to a shared manager.
 */
namespace IP_Wizard_III
{
    public class NVR
    {
        public static bool m_F_b_IsNvr(int vm_nIndex)
        {
            return GB.vg_cBrowsePacketManager.m_F_b_IsNvr(vm_nIndex);
        }
    }
}
