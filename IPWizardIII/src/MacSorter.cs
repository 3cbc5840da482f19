/*
 * Orders BrowsePacket objects by MAC address for IComparer-based sorting. Each MAC is converted to
 * an unsigned 64-bit number through DataConverter, and the two numbers are compared.
 */
using System;
using System.Collections;

namespace IP_Wizard_III
{
    public class MacSorter : IComparer
    {
        private UInt64 m_F_n_MacToInt64(byte[] vm_bMac)
        {
            return DataConverter.m_F_n_MacByteToInt64(vm_bMac);
        }

        #region IComparer Members

        int IComparer.Compare(object vm_tPacketX, object vm_tPacketY)
        {
            UInt64 vm_nMacX;
            UInt64 vm_nMacY;
            Int64 vm_nResult;
            // Both arguments must be BrowsePacket, or the cast throws InvalidCastException.
            vm_nMacX = m_F_n_MacToInt64(((BrowsePacket)vm_tPacketX).vm_tPayload.vm_bMAC);
            vm_nMacY = m_F_n_MacToInt64(((BrowsePacket)vm_tPacketY).vm_tPayload.vm_bMAC);
            // The difference wraps and is read as signed, so for values less than 2^63 apart its
            // sign gives the order. For example, 5 minus 7 wraps to 2^64 - 2, which reads as -2
            // and returns -1.
            vm_nResult = unchecked((Int64)(vm_nMacX - vm_nMacY));
            if (vm_nResult > 0)
            {
                return 1;
            }
            if (vm_nResult < 0)
            {
                return -1;
            }
            return 0;
        }

        #endregion

    }
}
