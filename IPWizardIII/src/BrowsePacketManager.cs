/*
 * Discovers cameras on the local network by UDP broadcast and keeps the replies in two parallel
 * fixed-size arrays: the decoded packets and their MAC addresses as 64-bit numbers, both filled up
 * to vm_nIpCamCounter. A caller sends a search with m_F_c_SendBroadcastPacket or
 * m_F_c_SendOnvifSearchBroadcast, then calls the matching receive method on the returned socket
 * until it returns "finish", then calls m_S_ReceiveBrowsePacketFinnish to sort by MAC and build
 * vm_cIpCamInfo. The other methods read fields of a stored packet by index or by MAC for display,
 * and m_S_AddIpcam merges packets from both search kinds.
 */
using System;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace IP_Wizard_III
{
    //注意在const中创建常量来定义数组长度，而非变量
    public class BrowsePacketManager
    {
        /// <summary>
        /// 变量： 一个UDP包的最长等待时间 ， 就是 接收 超时 的长度
        /// </summary>
        const int vm_nReceiveOnceTimeout_msec = 3000;

        /// <summary>
        /// 变量：接收缓冲区的大小
        /// </summary>
        const int vm_nReceiveBufferSize = 92160000;

        public int m_F_n_GetTimeout()
        {
            // Gives the per-receive timeout, in milliseconds, that both search methods set on
            // their sockets.
            return vm_nReceiveOnceTimeout_msec;
        }

        /// <summary>
        /// 变量：摄像机最大数量，也是储存的摄像机对象数组的长度
        /// </summary>
        const int vm_nMaxCount = 100000;

        /// <summary>
        /// 获得 最大摄像机数量 ， 就是 储存的 IPcam对象数组 的长度
        /// </summary>
        /// <returns> 返回 最大摄像机数量 </returns>
        public int m_F_n_GetIpcamMaxCount()
        {
            return vm_nMaxCount;
        }

        /// <summary>
        /// 获得 已接收的摄像机数量
        /// </summary>
        /// <returns> 返回 已接收的摄像机数量 </returns>
        public int m_F_n_GetIpCamNum()
        {
            // Counts distinct MACs stored since the last m_F_c_SendBroadcastPacket or m_S_Clear;
            // replies repeating a stored MAC go to vm_nIpCamRepeatCounter instead.
            return vm_nIpCamCounter;
        }

        //======================变量======================
        /// <summary>
        /// 变量：摄像机对象 的储存 数组
        /// </summary>
        private BrowsePacket[] vm_tIPCam_List = new BrowsePacket[vm_nMaxCount];

        /// <summary>
        /// Parallel to vm_tIPCam_List: entry i holds the MAC of packet i as a 64-bit number, used
        /// for duplicate checks and lookups; only the first vm_nIpCamCounter entries are
        /// meaningful.
        /// </summary>
        private ulong[] vm_nMacNumberList = new ulong[vm_nMaxCount];
        /// <summary>
        /// 变量：记录 已经接受到的 摄像机数量
        /// </summary>
        private int vm_nIpCamCounter;
        /// <summary>
        /// Counts replies dropped because their MAC was already stored; only
        /// m_F_c_SendBroadcastPacket resets it.
        /// </summary>
        private int vm_nIpCamRepeatCounter;

        /// <summary>
        /// Byte size of the marshalled BrowsePacket, set by m_F_c_SendBroadcastPacket and used by
        /// both receive methods to size their buffers; it is 0 until that method has run once, so a
        /// receive before it gets a zero-length buffer.
        /// </summary>
        private int vm_nMessageBufferSize;

        /// <summary>
        /// Built from the sorted list by m_S_ReceiveBrowsePacketFinnish and read by Finder; null
        /// after m_S_Clear.
        /// </summary>
        public IpCamInfo vm_cIpCamInfo;


        /// <summary>
        /// 构造函数
        /// </summary>
        public BrowsePacketManager()
        {
        }

        /// <summary>
        /// 对接受的摄像机按照Mac地址排序
        /// </summary>
        private void m_S_SortIPCamList()
        {
            // Sorts only the first vm_nIpCamCounter entries, and their MAC numbers with them.
            // Slots past the counter are left untouched.
            MacSorter vm_tMacSorter = new MacSorter();
            Array.Sort(vm_tIPCam_List, vm_nMacNumberList, 0, vm_nIpCamCounter, vm_tMacSorter);
        }

        /// <summary>
        /// 接受摄像机广播回复结束后所调用的函数
        /// </summary>
        public void m_S_ReceiveBrowsePacketFinnish()
        {
            // Sorting comes before building vm_cIpCamInfo, so its indexes match the sorted list
            // that m_F_n_GetIndexByMac searches.
            m_S_SortIPCamList();//按照Mac地址排序
            if (vm_nIpCamCounter == -1)
            {
                MB.m_S_CrashErrorAndExit("vm_nIpCamCounter == -1", "20160413055634");
            }
            vm_cIpCamInfo = new IpCamInfo(vm_tIPCam_List, vm_nIpCamCounter);
        }

        /// <summary>
        /// Finds the index of a MAC string by binary search over the first vm_nIpCamCounter
        /// entries, so it needs the sort done by m_S_ReceiveBrowsePacketFinnish first; the
        /// comparisons send larger MAC numbers to the upper half, so the order assumed is
        /// ascending.
        /// </summary>
        public int m_F_n_GetIndexByMac(string vm_sMac)
        {
            ulong vm_nMac;//此为参数，64位整型，为计算属性values的函数IndexByMac（）准备
            vm_nMac = DataConverter.m_F_n_MacStringToInt64(vm_sMac);

            //===============二分法===============

            int vm_nHigh = vm_nIpCamCounter;
            int vm_nLow = 0;
            int vm_nMid = 0;//计算中间数值

            ulong vm_nMacNumber = 0;
            int vm_i = 0;//防止无限循环

            do
            {
                // Example with vm_nIpCamCounter 5: the first probe is index 2; if that MAC is
                // smaller than the target, low becomes 2 and the next probe is (5+2)/2 = 3.
                vm_nMid = (vm_nHigh + vm_nLow) / 2;//取中间值
                byte[] _Mac = vm_tIPCam_List[vm_nMid].vm_tPayload.vm_bMAC;//将要比较的摄像机数组中int 64的Mac地址取出来
                vm_nMacNumber = DataConverter.m_F_n_MacByteToInt64(_Mac);
                if (vm_nMacNumber == vm_nMac)
                    break;
                else if (vm_nMacNumber > vm_nMac)
                    vm_nHigh = vm_nMid;
                else
                    vm_nLow = vm_nMid;
                // Once low and high stop moving, the same index is probed again and again, so a
                // MAC that is not stored ends here with an exception after 10000 rounds.
                vm_i++;
                if (vm_i > 10000)
                {
                    throw new System.Exception("error m_F_n_GetIndexByMac:over loop 10000 times!");
                }

            } while (vm_nMacNumber != vm_nMac);

            // An index into the sorted list, usable with the int indexer and the field getters
            // below.
            return vm_nMid;
        }

        /// <summary>
        /// 建立一个摄像机对象 的 Broadcast包，用于发送广播报文
        /// </summary>
        /// <returns> 返回 建立的Broadcast包 对象 </returns>
        public BrowsePacket m_F_t_CreateBroadcastPacket()
        {
            BrowsePacket tSearchPacket;
            tSearchPacket = new BrowsePacket();

            // Builds the search request: a 4-byte tag, a 2-byte version and a product ID of four
            // 0xFF bytes.
            tSearchPacket.vm_tHeader.vm_bTag = new byte[4];
            tSearchPacket.vm_tHeader.vm_bTag[0] = (byte)'A';
            tSearchPacket.vm_tHeader.vm_bTag[1] = (byte)'v';
            tSearchPacket.vm_tHeader.vm_bTag[2] = (byte)'C';
            tSearchPacket.vm_tHeader.vm_bTag[3] = (byte)'m';

            tSearchPacket.vm_tHeader.vm_bVer = new byte[2];
            tSearchPacket.vm_tHeader.vm_bVer[0] = (byte)'0';
            tSearchPacket.vm_tHeader.vm_bVer[1] = (byte)'1';

            tSearchPacket.vm_tHeader.vm_bProductID = new byte[4];
            // clear product ID for BROADCAST
            tSearchPacket.vm_tHeader.vm_bProductID[0] = 0xFF;
            tSearchPacket.vm_tHeader.vm_bProductID[1] = 0xFF;
            tSearchPacket.vm_tHeader.vm_bProductID[2] = 0xFF;
            tSearchPacket.vm_tHeader.vm_bProductID[3] = 0xFF;

            // The payload and extended-info arrays are allocated at fixed lengths and left all
            // zero, so the request carries no device data.
            tSearchPacket.vm_tPayload.vm_bVer = new byte[2];
            tSearchPacket.vm_tPayload.vm_bMAC = new byte[6];
            tSearchPacket.vm_tPayload.vm_bDeviceName = new byte[16];
            tSearchPacket.vm_tPayload.vm_bDescription = new byte[32];

            tSearchPacket.vm_tExtInfo.vm_sAdminName = new char[36];
            tSearchPacket.vm_tExtInfo.vm_sAdminPasswd = new char[16];
            tSearchPacket.vm_tExtInfo.vm_sWlanSsid = new char[33];
            tSearchPacket.vm_tExtInfo.vm_sWlanWepKey1 = new char[27];
            tSearchPacket.vm_tExtInfo.vm_sWlanWepKey2 = new char[27];
            tSearchPacket.vm_tExtInfo.vm_sWlanWepKey3 = new char[27];
            tSearchPacket.vm_tExtInfo.vm_sWlanWepKey4 = new char[27];
            tSearchPacket.vm_tExtInfo.vm_sBrand = new char[32];

            tSearchPacket.vm_tExtInfo.vm_sExDeviceTitle = new byte[32];
            tSearchPacket.vm_tExtInfo.vm_sDIPS = new char[10];
            tSearchPacket.vm_tExtInfo.vm_sHttps = new char[4];
            tSearchPacket.vm_tExtInfo.vm_sHttpsenable = new char[4];
            tSearchPacket.vm_tExtInfo.vm_sSystemBoaGroupPolicy = new char[8];

            return tSearchPacket;

        }

        /// <summary>
        ///  对 各个服务器 使用 提供的 Broadcast 包 发送广播
        /// </summary>
        /// <param name="vm_tSearchPacket"> 提供 Broadcast 包 </param>
        /// <param name="vm_sBindIp"> 绑定的本机IP </param>
        /// <returns> 返回 创建的Socket </returns>
        public Socket m_F_c_SendBroadcastPacket(BrowsePacket vm_tSearchPacket, string vm_sBindIp)
        {
            //==============清除之前收到的数据包内容============
            vm_nIpCamCounter = 0;
            // Both counters restart here, so each basic search starts a new list; packets already
            // in the arrays past the counter stay until new replies overwrite them.
            vm_nIpCamRepeatCounter = 0;

            //set up the search packet
            Socket vm_cClient = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            bool vm_bValidBindIp;
            // An invalid bind address closes the socket and returns null, as does a failed Bind,
            // so callers must check for null before receiving.
            vm_bValidBindIp = m_F_b_ValidBindIp(vm_sBindIp);
            IPEndPoint vm_tClientEndPoint = null;
            if (vm_bValidBindIp)
            {
                // The local port is fixed at 54451; if another socket already holds it, Bind
                // throws and null is returned.
                vm_tClientEndPoint = new IPEndPoint(IPAddress.Parse(vm_sBindIp), 54451);

            }
            else
            {
                vm_cClient.Close();
                return null;
            }
            try
            {
                vm_cClient.Bind(vm_tClientEndPoint);
            }
            catch (Exception)
            {
                vm_cClient.Close();
                return null;
            }

            // Both the property and the raw socket option enable sending to the broadcast address.
            vm_cClient.EnableBroadcast = true;
            vm_cClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
            // With a 3000 ms receive timeout, ReceiveFrom throws a SocketException once no reply
            // arrives for that long, which the receive methods turn into "finish".
            vm_cClient.ReceiveBufferSize = vm_nReceiveBufferSize;
            vm_cClient.ReceiveTimeout = vm_nReceiveOnceTimeout_msec; //超时时间 3秒

            // Transfer the structure to byte array
            /*保存结构体尺寸 */
            vm_nMessageBufferSize = Marshal.SizeOf(vm_tSearchPacket);
            /*初始化byte数组*/
            byte[] bytes = new byte[vm_nMessageBufferSize];
            /*获取结构体尺寸 */
            Marshal.SizeOf(vm_tSearchPacket);
            /*在非托管内存中分配空间*/
            IntPtr structToByteArrayPointer = Marshal.AllocHGlobal(Marshal.SizeOf(vm_tSearchPacket));
            // The packet is copied to unmanaged memory in its marshalled layout, copied back into
            // the byte array, and the memory freed; vm_nMessageBufferSize, set just above, later
            // sizes the receive buffers.
            Marshal.StructureToPtr(vm_tSearchPacket, structToByteArrayPointer, true);
            Marshal.Copy(structToByteArrayPointer, bytes, 0, Marshal.SizeOf(vm_tSearchPacket));
            Marshal.FreeHGlobal(structToByteArrayPointer);


            //Send Packets and wait for responce
            IPEndPoint vm_tServerEndPoint = new IPEndPoint(IPAddress.Broadcast, 4416);

            int for_loop;
            for (for_loop = 0; for_loop < 3; for_loop++)
            {
                // Only the first 8 bytes of the marshalled packet go out, sent three times 200 ms
                // apart to UDP port 4416 on the limited broadcast address 255.255.255.255.
                vm_cClient.SendTo(bytes, 8, SocketFlags.None, vm_tServerEndPoint);
                Thread.Sleep(200);
            }

            // The socket stays open for the caller's receive loop; nothing here closes it.
            return vm_cClient;
        }

        /// <summary>
        /// Sends a WS-Discovery probe for ONVIF devices from a socket bound to local port 34702,
        /// with the same null returns and socket options as the basic search. It neither resets the
        /// counters nor sets vm_nMessageBufferSize, so replies add to the current list and are
        /// received into a buffer sized by the last basic search.
        /// </summary>
        public Socket m_F_c_SendOnvifSearchBroadcast(string vm_sBindIp)
        {

            //set up the search packet
            Socket vm_cClient = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            bool vm_bValidBindIp;
            vm_bValidBindIp = m_F_b_ValidBindIp(vm_sBindIp);
            IPEndPoint vm_tClientEndPoint = null;
            if (vm_bValidBindIp)
            {
                vm_tClientEndPoint = new IPEndPoint(IPAddress.Parse(vm_sBindIp), 34702);

            }
            else
            {
                vm_cClient.Close();
                return null;
            }
            try
            {
                vm_cClient.Bind(vm_tClientEndPoint);
            }
            catch (Exception)
            {
                vm_cClient.Close();
                return null;
            }

            vm_cClient.EnableBroadcast = true;
            vm_cClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
            vm_cClient.ReceiveBufferSize = vm_nReceiveBufferSize;
            vm_cClient.ReceiveTimeout = vm_nReceiveOnceTimeout_msec; //超时时间 3秒

            // 发送字符串 Onvif Search
            byte[] vm_tOnvifServerSearchMessage = System.Text.Encoding.ASCII.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><Envelope xmlns:tds=\"http://www.onvif.org/ver10/device/wsdl\" xmlns=\"http://www.w3.org/2003/05/soap-envelope\"><Header><wsa:MessageID xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\">uuid:5a29cd1b-f083-468d-9a6e-8ea376b0c021</wsa:MessageID><wsa:To xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\">urn:schemas-xmlsoap-org:ws:2005:04:discovery</wsa:To><wsa:Action xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\">http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe</wsa:Action></Header><Body><Probe xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://schemas.xmlsoap.org/ws/2005/04/discovery\"><Types>tds:Device</Types><Scopes /></Probe></Body></Envelope><?xml version=\"1.0\" encoding=\"utf-8\"?><Envelope xmlns:dn=\"http://www.onvif.org/ver10/network/wsdl\" xmlns=\"http://www.w3.org/2003/05/soap-envelope\"><Header><wsa:MessageID xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\">uuid:1a73462a-82b7-423a-95f4-bbe129326b32</wsa:MessageID><wsa:To xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\">urn:schemas-xmlsoap-org:ws:2005:04:discovery</wsa:To><wsa:Action xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\">http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe</wsa:Action></Header><Body><Probe xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://schemas.xmlsoap.org/ws/2005/04/discovery\"><Types>dn:NetworkVideoTransmitter</Types><Scopes /></Probe></Body></Envelope>");

            //发送字符串到 广播地址:3702 
            IPEndPoint vm_tServerEndPoint = new IPEndPoint(IPAddress.Broadcast, 3702);

            int for_loop;
            for (for_loop = 0; for_loop < 3; for_loop++)
            {
                // The XML text, two Probe envelopes back to back, is sent whole in one datagram,
                // three times 200 ms apart, to port 3702 on the broadcast address.
                vm_cClient.SendTo(vm_tOnvifServerSearchMessage, vm_tOnvifServerSearchMessage.Length, SocketFlags.None, vm_tServerEndPoint);
                Thread.Sleep(200);
            }

            return vm_cClient;
        }

        private bool m_F_b_ValidBindIp(string vm_sBindIp)
        {
            //先判断是否为 null ，再判断是否为 ""
            //""的判定条件不可缺
            if (vm_sBindIp == null)
                return false;
            if (vm_sBindIp == "")
                return false;
            // The any-address is rejected like an empty string.
            if (vm_sBindIp == "0.0.0.0")
                return false;
            string[] vm_SplitStrings = vm_sBindIp.Split('.');
            if (vm_SplitStrings.Length != 4)
                return false;
            return true;
        }

        /// <summary>
        ///  从 传入的 socket 读取广播的回复包
        /// </summary>
        /// <param name="vm_cServerSocket"> 传入的 socket </param>
        /// <returns> 返回 接收结果 </returns>
        public string m_F_s_ReceiveIpCamMessage(Socket vm_cServerSocket)
        {
            //变量定义
            byte[] bytes = new byte[vm_nMessageBufferSize];
            IPEndPoint vm_tReceiveIpEndPoint = new IPEndPoint(IPAddress.Any, 0);//创建IPEndPoint用于接受数据包，使用Any与任意端口类型会让系统自行分配IP和端口
            EndPoint vm_cReceiveEndPoint = vm_tReceiveIpEndPoint;

            try
            {
                // Blocks up to the 3000 ms socket timeout; on Windows a datagram larger than the
                // buffer raises a SocketException that is not a timeout and so is rethrown below.
                vm_cServerSocket.ReceiveFrom(bytes, ref vm_cReceiveEndPoint);
            }
            catch (SocketException vm_tSocketException)
            {
                // 10060 is the Winsock timed-out code: no reply came within the timeout, so the
                // receive loop ends with "finish"; any other socket error is rethrown as a plain
                // Exception carrying its code and message.
                if (10060 == vm_tSocketException.ErrorCode)
                {
                    return "finish";
                }
                else
                {
                    throw new System.Exception("Accident socket error, "
                        + "ErrorCode:" + vm_tSocketException.ErrorCode
                        + "\nErrorMessage:" + vm_tSocketException.Message);
                }
            }

            // The whole buffer is marshalled into a BrowsePacket whatever the datagram length, so
            // bytes past a short reply read as zero.
            IntPtr vm_tUnmanagedPointer = Marshal.AllocHGlobal(bytes.Length);//创建指针记录接受到byte[]的位置
            Marshal.Copy(bytes, 0, vm_tUnmanagedPointer, bytes.Length);//从刚刚接收到的bytes数组放到指针记录的位置
            BrowsePacket vm_tIpCamMessage = (BrowsePacket)Marshal.PtrToStructure(vm_tUnmanagedPointer, typeof(BrowsePacket));//将指针指向的BrowsePacket struct内存内容转换为C#的结构体
            Marshal.FreeHGlobal(vm_tUnmanagedPointer);//释放内存

            // The 6 MAC bytes go into bytes 2 to 7, leaving 0 and 1 zero; on a little-endian
            // machine MAC 00-11-22-33-44-55 becomes 0x5544332211000000 in ToUInt64 below, a number
            // used for equality checks in vm_nMacNumberList.
            byte[] byteMac = new byte[8];
            byteMac[2] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[0];
            byteMac[3] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[1];
            byteMac[4] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[2];
            byteMac[5] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[3];
            byteMac[6] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[4];
            byteMac[7] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[5];

            // Marks the packet as from the basic search, which m_S_AddIpcam reads when deciding on
            // replacement.
            vm_tIpCamMessage.vm_tExtInfo.vm_tSearchType = (byte)SearchType.Basic;//设置搜寻类型

            string vm_bIsIpCamRepeat = "no";
            UInt64 vm_nMacNew = BitConverter.ToUInt64(byteMac, 0);

            int vm_nIpCamIndex;
            //遍历当前广播获得的IPcam数量
            for (vm_nIpCamIndex = 0;
                vm_nIpCamIndex < vm_nIpCamCounter;
                vm_nIpCamIndex++)
            {
                // Linear scan of the stored MACs; a match counts as a repeat and the packet is
                // dropped, so the first reply per MAC is the one kept.
                if (vm_nMacNew == vm_nMacNumberList[vm_nIpCamIndex])
                {
                    vm_bIsIpCamRepeat = "yes";
                    vm_nIpCamRepeatCounter++;
                    break;
                }
            }
            if (vm_bIsIpCamRepeat == "yes")
            {
                return "IpCamRepeat";//摄像机有重复的，返回错误类型，将在UI界面提示.
            }
            // The repeat check runs first; at 100000 stored cameras any new MAC ends the loop with
            // "finish" instead of being stored.
            if (vm_nIpCamCounter >= vm_nMaxCount)
            {
                return "finish";
            }
            // Both arrays are written at the same index before the counter moves, keeping them
            // aligned.
            vm_nMacNumberList[vm_nIpCamCounter] = vm_nMacNew;//将每次接受到的对象的 MAC地址 转换为64位整型储存到 MAC数组.
            vm_tIPCam_List[vm_nIpCamCounter] = vm_tIpCamMessage;//每次接受到的对象赋值到摄像机数组中.
            vm_nIpCamCounter++;//记录 已经接受到的 摄像机数量 加1.

            return "GetIpCam";//GetIpCam.
        }

        /// <summary>
        ///  从 传入的 socket 读取 Onvif 搜索的回复包
        /// </summary>
        /// <param name="vm_cServerSocket"> 传入的 socket </param>
        /// <returns> 返回 接收结果 </returns>
        public string m_F_s_ReceiveOnvifMessage(Socket vm_cServerSocket)
        {
            //变量定义
            byte[] bytes = new byte[vm_nMessageBufferSize];
            IPEndPoint vm_tReceiveIpEndPoint = new IPEndPoint(IPAddress.Any, 0);//创建IPEndPoint用于接受数据包，使用Any与任意端口类型会让系统自行分配IP和端口
            EndPoint vm_cReceiveEndPoint = vm_tReceiveIpEndPoint;

            try
            {
                vm_cServerSocket.ReceiveFrom(bytes, ref vm_cReceiveEndPoint);
            }
            catch (SocketException vm_tSocketException)
            {
                if (10060 == vm_tSocketException.ErrorCode)
                {
                    return "finish";
                }
                else
                {
                    throw new System.Exception("Accident socket error, "
                        + "ErrorCode:" + vm_tSocketException.ErrorCode
                        + "\nErrorMessage:" + vm_tSocketException.Message);
                }
            }

            // Same steps as m_F_s_ReceiveIpCamMessage: the reply bytes are read with the
            // BrowsePacket layout and keyed by the 6 bytes at its MAC field.
            IntPtr vm_tUnmanagedPointer = Marshal.AllocHGlobal(bytes.Length);//创建指针记录接受到byte[]的位置
            Marshal.Copy(bytes, 0, vm_tUnmanagedPointer, bytes.Length);//从刚刚接收到的bytes数组放到指针记录的位置
            BrowsePacket vm_tIpCamMessage = (BrowsePacket)Marshal.PtrToStructure(vm_tUnmanagedPointer, typeof(BrowsePacket));//将指针指向的BrowsePacket struct内存内容转换为C#的结构体
            Marshal.FreeHGlobal(vm_tUnmanagedPointer);//释放内存

            byte[] byteMac = new byte[8];
            byteMac[2] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[0];
            byteMac[3] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[1];
            byteMac[4] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[2];
            byteMac[5] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[3];
            byteMac[6] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[4];
            byteMac[7] = vm_tIpCamMessage.vm_tPayload.vm_bMAC[5];

            // The Onvif mark lets m_S_AddIpcam later replace this entry with a basic reply for the
            // same MAC.
            vm_tIpCamMessage.vm_tExtInfo.vm_tSearchType = (byte)SearchType.Onvif;//onvif搜寻类型

            string vm_bIsIpCamRepeat = "no";
            UInt64 vm_nMacNew = BitConverter.ToUInt64(byteMac, 0);

            int vm_nIpCamIndex;
            //遍历当前广播获得的IPcam数量
            for (vm_nIpCamIndex = 0;
                vm_nIpCamIndex < vm_nIpCamCounter;
                vm_nIpCamIndex++)
            {
                // A MAC already stored by either search counts as a repeat and the new packet is
                // dropped.
                if (vm_nMacNew == vm_nMacNumberList[vm_nIpCamIndex])
                {
                    vm_bIsIpCamRepeat = "yes";
                    vm_nIpCamRepeatCounter++;
                    break;
                }
            }
            if (vm_bIsIpCamRepeat == "yes")
            {
                return "IpCamRepeat";//摄像机有重复的，返回错误类型，将在UI界面提示.
            }
            if (vm_nIpCamCounter >= vm_nMaxCount)
            {
                return "finish";
            }

            vm_nMacNumberList[vm_nIpCamCounter] = vm_nMacNew;//将每次接受到的对象的 MAC地址 转换为64位整型储存到 MAC数组.
            vm_tIPCam_List[vm_nIpCamCounter] = vm_tIpCamMessage;//每次接受到的对象赋值到摄像机数组中.
            vm_nIpCamCounter++;//记录 已经接受到的 摄像机数量 加1.

            return "GetIpCam";//GetIpCam.
        }

        /// <summary>
        /// Empties the list by allocating fresh arrays and zeroing the counter;
        /// vm_nIpCamRepeatCounter and vm_nMessageBufferSize keep their values, and vm_cIpCamInfo
        /// stays null until the next m_S_ReceiveBrowsePacketFinnish.
        /// </summary>
        public void m_S_Clear()
        {
            vm_nMacNumberList = new ulong[vm_nMaxCount];
            vm_tIPCam_List = new BrowsePacket[vm_nMaxCount];

            vm_nIpCamCounter = 0;

            vm_cIpCamInfo = null;
        }

        public BrowsePacket this[int vm_nIndex]
        {
            // The index is checked only against the array length of 100000, not against
            // vm_nIpCamCounter, so a slot past the counter returns whatever it holds.
            get { return vm_tIPCam_List[vm_nIndex]; }
        }

        /// <summary>
        /// 通过Mac获得tIPCam_List中的对象
        /// </summary>
        /// <param name="vm_sMac">做为查找目标的 Mac字符串</param>
        /// <returns>返回目标对象</returns>
        public BrowsePacket this[string vm_sMac]
        {
            get
            {
                // Goes through the binary search, so the list must be sorted, and a MAC that is
                // not stored throws from the search.
                int vm_nIndex = m_F_n_GetIndexByMac(vm_sMac);//通过Mac字符串获得要寻找的对象在IPcamlist中的index.
                return vm_tIPCam_List[vm_nIndex];
            }
        }

        /// <summary>
        /// 通过data获得 Model-Name值
        /// </summary>
        /// <param name="vm_nIndex">Data在IPcam_List中的Index</param>
        /// <returns>Model Name字符串.</returns>
        public string m_F_s_GetIpCamMessage_Model_Name(int vm_nIndex)
        {
            BrowsePacket vm_tIPCam = vm_tIPCam_List[vm_nIndex];
            byte[] vm_tDescription = vm_tIPCam.vm_tPayload.vm_bDescription;
            // The model name comes from the description field, not the device-name field.
            return (DataConverter.m_F_s_ASCIIToStr(vm_tDescription));
        }

        /// <summary>
        /// 通过data获得 Network值
        /// </summary>
        /// <param name="vm_nIndex">Data在IPcam_List中的Index</param>
        /// <returns>Network字符串.</returns>
        public string m_F_s_GetIpCamMessage_Network(int vm_nIndex)
        {
            BrowsePacket vm_tIPCam = vm_tIPCam_List[vm_nIndex];

            // vm_nResult 1 maps to Wired, 2 to Wireless, any other value to N/A.
            switch (vm_tIPCam.vm_tHeader.vm_nResult)
            {
                case 1: return ("Wired");
                case 2: return ("Wireless");
                default: return ("N/A");
            }
        }

        /// <summary>
        /// 通过data获得 Network值
        /// </summary>
        /// <param name="vm_nIndex">Data在IPcam_List中的Index</param>
        /// <returns>Network字符串.</returns>
        public string m_F_s_GetIpCamMessage_Network_Data(int vm_nIndex)
        {
            BrowsePacket vm_tIPCam = vm_tIPCam_List[vm_nIndex];

            // Same mapping as m_F_s_GetIpCamMessage_Network.
            switch (vm_tIPCam.vm_tHeader.vm_nResult)
            {
                case 1: return ("Wired");
                case 2: return ("Wireless");
                default: return ("N/A");
            }
        }

        /// <summary>
        /// 通过data获得 DHCP值
        /// </summary>
        /// <param name="vm_nIndex">Data在IPcam_List中的Index</param>
        /// <returns>DHCP bool（true/false）.</returns>
        public bool m_F_b_GetIpCamMessage_DHCP(int vm_nIndex)
        {
            BrowsePacket vm_tIpCamMessage = vm_tIPCam_List[vm_nIndex];
            // vm_bIP_Stat 0 gives true; 1 and any other value give false.
            switch (vm_tIpCamMessage.vm_tPayload.vm_bIP_Stat)
            {
                case 0: return (true);//DHCP
                case 1: return (false);//Fixed IP
                default: return (false);
            }
        }

        /// <summary>
        /// 通过data获得 WiFi值
        /// </summary>
        /// <param name="vm_nIndex">Data在IPcam_List中的Index</param>
        /// <returns>Wi-Fi 字符串.</returns>
        public string m_F_s_GetIpCamMessage_Wifi(int vm_nIndex)
        {
            BrowsePacket vm_tIPCam = vm_tIPCam_List[vm_nIndex];
            switch (vm_tIPCam.vm_tExtInfo.vm_sWLanEnable)
            {
                case '\0': return ("Ethernet Only");
                case '\u0001': return ("Enabled");
                default: return ("N/A");
            }
        }

        /// <summary>
        /// 通过data获得 WiFi可用性值
        /// </summary>
        /// <param name="vm_nIndex">Data在IPcam_List中的Index</param>
        /// <returns>Wi-Fi 可用性 Bool（true/false）.</returns>
        public bool m_F_b_GetIpCamIsEnableWifi(int vm_nIndex)
        {
            BrowsePacket vm_tIPCam = vm_tIPCam_List[vm_nIndex];
            switch (vm_tIPCam.vm_tExtInfo.vm_sWLanEnable)
            {
                case '\0': return (false);
                case '\u0001': return (true);
                default: return (false);
            }
        }

        /// <summary>
        /// 通过data搜索Device_ID_for_DIPS值
        /// </summary>
        /// <param name="vm_nIndex">Data在IPcam_List中的Index</param>
        /// <returns>Device ID 字符串.</returns>
        public string m_F_s_GetIpCamMessage_Device_ID_for_DIPS(int vm_nIndex)
        {
            BrowsePacket vm_tIPCam = vm_tIPCam_List[vm_nIndex];
            char[] tDIPSChar = vm_tIPCam.vm_tExtInfo.vm_sDIPS;
            // Every character of the array goes into the string, including any trailing '\0'
            // padding.
            return new string(tDIPSChar);
        }

        /// <summary>
        /// 通过 Data 查询 浏览器 端口
        /// </summary>
        /// <param name="vm_nIndex"> Data的Index,一般查找目标对象 </param>
        /// <returns> 找到的摄像机对象的 浏览器 端口 </returns>
        public ProtocolAndPort m_F_s_CheckHttpOrHttps(int vm_nIndex, bool vm_bHttpPortIs80Fix = false)
        {
            view vm_tView = new view();
            BrowsePacket vm_tIpCamMessage = vm_tIPCam_List[vm_nIndex];

            ProtocolAndPort vm_tProtocolAndPort = new ProtocolAndPort();

            // The protocol comes from view, which inspects the packet; an HTTPS device always
            // reports its HTTPS port, while for HTTP the flag forces 80 over the reported web
            // port.
            vm_tProtocolAndPort.vm_sProtocol = vm_tView.m_F_s_CheckHttpOrHttpsByBrowsePacket(vm_tIpCamMessage);//Http or https
            if (vm_tProtocolAndPort.vm_sProtocol == "https")
            {
                // Ip camara with HTTPS
                vm_tProtocolAndPort.vm_nPort = Convert.ToInt32(vm_tIpCamMessage.vm_tExtInfo.vm_nHttpsport);
            }
            else if (vm_bHttpPortIs80Fix)
            {
                vm_tProtocolAndPort.vm_nPort = 80;
            }
            else
            {
                vm_tProtocolAndPort.vm_nPort = Convert.ToInt32(vm_tIpCamMessage.vm_tPayload.vm_nWebPort);
            }

            return vm_tProtocolAndPort;
        }

        public string GetSubNetMaskIpByMac(string vm_sMac)
        {
            // Goes through the MAC indexer, so the same sorted-list requirement applies.
            BrowsePacket vm_tIPCam = this[vm_sMac];
            return DataConverter.m_F_s_IpToStr(vm_tIPCam.vm_tPayload.vm_nNetMask);
        }

        /// <summary>
        /// 判断摄像机信息是否属于Nvr
        /// </summary>
        /// <param name="vm_nIndex">Data在IPcam_List中的Index</param>
        /// <returns>返回判定条件</returns>
        public bool m_F_b_IsNvr(int vm_nIndex)
        {
            BrowsePacket vm_tIPCam = vm_tIPCam_List[vm_nIndex];
            byte[] vm_sTag = vm_tIPCam.vm_tHeader.vm_bTag;
            // A packet with no tag array is not an NVR.
            if (vm_sTag == null)
            {
                return false;
            }
            else if (System.Text.Encoding.ASCII.GetString(vm_sTag) == "N   ")
            {
                // Reached only when the tag bytes read as ASCII "N" followed by three spaces; any
                // other tag, such as the AvCm of a search request, returns false.
                return true;
            }
            return false;

        }

        //实现 SearchType.Basic 及 SearchType.Onvif 混搜功能

        /// <summary>
        /// 尝试通过 Mac 将一个 指定的摄像机对象 添加到 摄像机对象组 中
        /// </summary>
        /// <param name="vm_nMac"> 摄像机的 Mac地址 </param>
        /// <param name="vm_tPacket"> 指定 摄像机对象 </param>
        /// <returns> 如果 摄像机对象组 中已经存在此 Mac地址 的摄像机对象 且无需替换， 则返回 -1  ， 否则返回添加或替换的 index </returns>
        public int m_S_AddIpcam(ulong vm_nMac, BrowsePacket vm_tPacket)
        {
            int vm_nIndex;
            int vm_nCounter;
            // Linear lookup over the stored MACs, so this works on an unsorted list.
            vm_nIndex = this.m_F_n_GetIndexByMacNumber(vm_nMac);
            if (-1 == vm_nIndex)//说明管理Mac_List未存在此Server端 ，
            {
                // A full list returns -1, the same value as a duplicate that is not replaced.
                if (vm_nIpCamCounter >= vm_nMaxCount)
                {
                    return -1;
                }
                // A new camera is appended at the counter index, and that index is returned.
                vm_nCounter = vm_nIpCamCounter;
                vm_tIPCam_List[vm_nCounter] = vm_tPacket;
                vm_nMacNumberList[vm_nCounter] = vm_nMac;
                vm_nIpCamCounter++;//记录 已经接受到的 摄像机数量 加1.
                return vm_nCounter;//添加到相应的List中储存，返回 储存的位置
            }
            // 如果是存在 vm_nMac 对应的 IpCam， 则判断是否需要替换， 并赋值
            bool vm_bIsNeedToReplacePacket;
            // Example: a MAC first found by ONVIF and then by the basic search is replaced at the
            // same index; if basic came first, the later ONVIF copy is ignored and -1 is returned.
            vm_bIsNeedToReplacePacket = m_F_b_IsNeedToReplacePacket(
                (SearchType)vm_tIPCam_List[vm_nIndex].vm_tExtInfo.vm_tSearchType,
                (SearchType)vm_tPacket.vm_tExtInfo.vm_tSearchType);
            if (vm_bIsNeedToReplacePacket)
            {
                vm_tIPCam_List[vm_nIndex] = vm_tPacket;
                vm_nMacNumberList[vm_nIndex] = vm_nMac;
                return vm_nIndex;
            }
            return -1;
        }

        /// <summary>
        ///  实现 SearchType 搜索方式的替换 
        ///  当已有的结果来自 onvif 搜索， 而新结果来自 basic 搜索时， 则应替换
        /// </summary>
        /// <param name="vm_tOldSearchType"></param>
        /// <param name="vm_tNewSearchType"></param>
        /// <returns></returns>
        private bool m_F_b_IsNeedToReplacePacket(SearchType vm_tOldSearchType, SearchType vm_tNewSearchType)
        {
            // Only an old Onvif entry met by a new Basic one is replaced; every other pair,
            // including types outside these two, keeps false.
            bool vm_bIsNeedToReplacePacket = false;//默认不需要替换
            switch (vm_tOldSearchType)
            {

                case SearchType.Basic:
                    switch (vm_tNewSearchType)
                    {
                        //输入相同
                        case SearchType.Basic:
                            vm_bIsNeedToReplacePacket = false;
                            break;
                        //输入不同
                        case SearchType.Onvif:
                            vm_bIsNeedToReplacePacket = false;
                            break;
                    }
                    break;


                case SearchType.Onvif:
                    switch (vm_tNewSearchType)
                    {
                        //输入不同
                        case SearchType.Basic:
                            vm_bIsNeedToReplacePacket = true;
                            break;
                        //输入相同
                        case SearchType.Onvif:
                            vm_bIsNeedToReplacePacket = false;
                            break;
                    }
                    break;
            }
            return vm_bIsNeedToReplacePacket;
        }


        /// <summary>
        /// 通过Mac获得tIPCam_List中的对象的Index
        /// </summary>
        /// <param name="vm_nMac">做为查找目标的Mac值</param>
        /// <returns>返回目标对象的Index，不存在时返回 -1</returns>
        public int m_F_n_GetIndexByMacNumber(ulong vm_nMac)
        {
            int vm_i;
            // Returns the first match among the stored entries; an empty list or an unknown MAC
            // returns -1.
            for (vm_i = 0; vm_i < vm_nIpCamCounter; vm_i++)
            {
                if (vm_nMac == vm_nMacNumberList[vm_i])
                {
                    return vm_i;
                }
            }
            return -1;
        }

        public byte m_F_t_GetIpCamSearchType(int vm_nIndex)
        {
            BrowsePacket vm_tIPCam = vm_tIPCam_List[vm_nIndex];
            // The raw SearchType byte set by the receive methods, or carried by the packet passed
            // to m_S_AddIpcam.
            return vm_tIPCam.vm_tExtInfo.vm_tSearchType;
        }
    }
}
