/*
 * Declares the managed view of a COM camera control so .NET code can drive it and receive its
 * callbacks. _DPLCamV lists the control's commands by DispId, PLCamVClass is the creatable COM
 * class that carries them, and PLCamV, through its CoClass attribute, lets C# write `new PLCamV()`
 * and get a PLCamVClass instance. In the other direction, the control fires events through the
 * _DPLCamVEvents dispinterface. _DPLCamV_SinkHelper implements that interface and passes each call
 * to the matching delegate field. Those fields, together with the cookie, are the only state
 * shared with whoever connects the sink.
 */
namespace LorneTra
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ComVisible(false) keeps this and the other handler delegates out of what COM sees; they
    /// exist only as the managed targets the sink helper calls.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPLCamVEvents_MsgOutEventHandler();
    
    [ComVisible(false)]
    public delegate void _DPLCamVEvents_OnConnectedEventHandler();
    
    [ComVisible(false)]
    public delegate void _DPLCamVEvents_OnDisconnectedEventHandler();
    
    /// <summary>
    /// Receives the control's outgoing event calls. Each method checks its own delegate field and
    /// calls it, so an event with no handler assigned is dropped without error. FHidden and
    /// ClassInterface None mean COM sees the object only through _DPLCamVEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DPLCamVEvents_SinkHelper : _DPLCamVEvents
    {
        
        /// <summary>
        /// Starts at 0 and is public so the code that connects this sink can store the connection
        /// point cookie it gets back. The same value is needed later to disconnect the sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The delegate fields are public so the connecting code can assign or combine handlers
        /// directly. If a combined multicast delegate is stored, one event calls every handler in
        /// the order they were combined.
        /// </summary>
        public _DPLCamVEvents_MsgOutEventHandler m_MsgOutDelegate;
        
        public _DPLCamVEvents_OnConnectedEventHandler m_OnConnectedDelegate;
        
        public _DPLCamVEvents_OnDisconnectedEventHandler m_OnDisconnectedDelegate;
        
        public _DPLCamVEvents_OnLButtonDownEventHandler m_OnLButtonDownDelegate;
        
        public _DPLCamVEvents_OnLButtonUpEventHandler m_OnLButtonUpDelegate;
        
        public _DPLCamVEvents_OnLButtonDblClkEventHandler m_OnLButtonDblClkDelegate;
        
        public _DPLCamVEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
        
        public _DPLCamVEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        /// <summary>
        /// Internal, so only this assembly can create a sink. Every delegate starts null, which
        /// means every event is ignored until a handler is assigned.
        /// </summary>
        internal _DPLCamVEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_MsgOutDelegate = null;
            this.m_OnConnectedDelegate = null;
            this.m_OnDisconnectedDelegate = null;
            this.m_OnLButtonDownDelegate = null;
            this.m_OnLButtonUpDelegate = null;
            this.m_OnLButtonDblClkDelegate = null;
            this.m_OnMouseMoveDelegate = null;
            this.m_OnErrorDelegate = null;
        }
        
        /// <summary>
        /// Events without arguments follow this pattern. If no handler is set, the call returns and
        /// nothing happens.
        /// </summary>
        public void MsgOut()
        {
            if ((this.m_MsgOutDelegate != null))
            {
                this.m_MsgOutDelegate();
                return;
            }
        }
        
        public void OnConnected()
        {
            if ((this.m_OnConnectedDelegate != null))
            {
                this.m_OnConnectedDelegate();
                return;
            }
        }
        
        public void OnDisconnected()
        {
            if ((this.m_OnDisconnectedDelegate != null))
            {
                this.m_OnDisconnectedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The three ints from the control are passed on unchanged and in the same order. Nothing
        /// here checks or converts the coordinates or flags.
        /// </summary>
        public void OnLButtonDown(int flags, int x, int y)
        {
            if ((this.m_OnLButtonDownDelegate != null))
            {
                this.m_OnLButtonDownDelegate(flags, x, y);
                return;
            }
        }
        
        public void OnLButtonUp(int flags, int x, int y)
        {
            if ((this.m_OnLButtonUpDelegate != null))
            {
                this.m_OnLButtonUpDelegate(flags, x, y);
                return;
            }
        }
        
        public void OnLButtonDblClk(int flags, int x, int y)
        {
            if ((this.m_OnLButtonDblClkDelegate != null))
            {
                this.m_OnLButtonDblClkDelegate(flags, x, y);
                return;
            }
        }
        
        public void OnMouseMove(int flags, int x, int y)
        {
            if ((this.m_OnMouseMoveDelegate != null))
            {
                this.m_OnMouseMoveDelegate(flags, x, y);
                return;
            }
        }
        
        /// <summary>
        /// The error text arrives as a BSTR, which the runtime turns into a managed string before
        /// it reaches this method. The text and the code are handed to the delegate as they are.
        /// </summary>
        public void OnError(int theErrorCode, string theErrorInfo)
        {
            if ((this.m_OnErrorDelegate != null))
            {
                this.m_OnErrorDelegate(theErrorCode, theErrorInfo);
                return;
            }
        }
    }
    
    /// <summary>
    /// Calls through this dispinterface go through IDispatch, so each member is matched to the
    /// control by its DispId and not by its name or position. Changing a DispId would make the call
    /// reach a different member or fail.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [Guid("3CF2A860-9AD8-4E17-BAB3-C2E1EEE9DF9D")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPLCamV
    {
        
        [DispId(100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Play();
        
        [DispId(101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Stop();
        
        /// <summary>
        /// These members return an int that is passed back to the caller as it is. PreserveSig
        /// means the signature is taken as written, and nothing in these declarations interprets
        /// the value.
        /// </summary>
        [DispId(102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AudioTransmitStart();
        
        [DispId(103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AudioTransmitStop();
        
        [DispId(109)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int StartRecord();
        
        [DispId(110)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int StopRecord();
        
        [DispId(111)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int Snap();
        
        /// <summary>
        /// The LPStr attributes make the strings marshal as ANSI null-terminated strings, not as
        /// BSTRs. The remaining values are 16-bit shorts except the final int.
        /// </summary>
        [DispId(1103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetVAWindow(
                    short nNo, 
                    short nEnable, 
                    [MarshalAs(UnmanagedType.LPStr)] string sTitle, 
                    short nWindowX, 
                    short nWindowY, 
                    short nWindowWidth, 
                    short nWindowHeight, 
                    int nColor);
        
        /// <summary>
        /// This uses the same marshaling as SetVAWindow: both strings go out as ANSI C strings, the
        /// position and size values as shorts, and the colour as an int.
        /// </summary>
        [DispId(1171)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OSDText(
                    short vm_nEnable, 
                    short vm_nXPos, 
                    short vm_nYPos, 
                    [MarshalAs(UnmanagedType.LPStr)] string vm_sMessage, 
                    [MarshalAs(UnmanagedType.LPStr)] string vm_sFontName, 
                    short vm_nFontSize, 
                    int vm_nColor);
    }
    
    /// <summary>
    /// The BStr attribute here matches the OnError declarations in _DPLCamVEvents and the sink
    /// helper. The string is marshaled the same way on every path.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPLCamVEvents_OnErrorEventHandler(
                int theErrorCode, 
                [MarshalAs(UnmanagedType.BStr)] string theErrorInfo);
    
    [ComVisible(false)]
    public delegate void _DPLCamVEvents_OnLButtonDblClkEventHandler(
                int flags, 
                int x, 
                int y);
    
    [ComVisible(false)]
    public delegate void _DPLCamVEvents_OnLButtonDownEventHandler(
                int flags, 
                int x, 
                int y);
    
    [ComVisible(false)]
    public delegate void _DPLCamVEvents_OnLButtonUpEventHandler(
                int flags, 
                int x, 
                int y);
    
    /// <summary>
    /// The events dispinterface that the control calls into. The sink helper implements it, and COM
    /// delivers each event by looking up its DispId.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("5F0CE1D4-1709-4A28-82CF-D9C7C355E790")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPLCamVEvents
    {
        
        [DispId(101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MsgOut();
        
        [DispId(102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnConnected();
        
        [DispId(103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnDisconnected();
        
        /// <summary>
        /// The DispIds are not in the order the members are declared; for example, OnError is 12002
        /// but is listed last. Over IDispatch only the numbers matter, so each one must stay with
        /// its event.
        /// </summary>
        [DispId(12001)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnLButtonDown(int flags, int x, int y);
        
        [DispId(12003)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnLButtonUp(int flags, int x, int y);
        
        [DispId(12004)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnLButtonDblClk(int flags, int x, int y);
        
        [DispId(12005)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMouseMove(int flags, int x, int y);
        
        /// <summary>
        /// This has DispId 12002, which falls between OnLButtonDown and OnLButtonUp.
        /// </summary>
        [DispId(12002)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnError(
                    int theErrorCode, 
                    [MarshalAs(UnmanagedType.BStr)] string theErrorInfo);
    }
    
    [ComVisible(false)]
    public delegate void _DPLCamVEvents_OnMouseMoveEventHandler(
                int flags, 
                int x, 
                int y);
    
    /// <summary>
    /// The coclass interface: the control's methods under the _DPLCamV DispIds.
    /// </summary>
    [Guid("3CF2A860-9AD8-4E17-BAB3-C2E1EEE9DF9D")]
    [CoClass(typeof(PLCamVClass))]
    [ComImport()]
    public interface PLCamV : _DPLCamV, _DPLCamVEvents_Event
    {
    }
    
    /// <summary>
    /// The event side of the coclass; the Windows Forms wrapper raises the events itself.
    /// </summary>
    [ComVisible(false)]
    public interface _DPLCamVEvents_Event
    {
    }
    
    /// <summary>
    /// ComImport with this Guid makes the runtime create the COM object whenever the class is
    /// instantiated. ComSourceInterfaces takes a list of interface names separated by null
    /// characters, and names _DPLCamVEvents as the event source. The type library flags mark the
    /// class as creatable, licensed and a control.
    /// </summary>
    [Guid("AEAF5143-1C43-459B-8490-6069BADFCEFF")]
    [ComSourceInterfaces("LorneTra._DPLCamVEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ComImport()]
    public class PLCamVClass : _DPLCamV, PLCamV, _DPLCamVEvents_Event
    {
        
        /// <summary>
        /// The extern InternalCall members have no C# body; each call goes to the COM object under
        /// the same DispIds that _DPLCamV uses.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Play();
        
        [DispId(101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        
        [DispId(102)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int AudioTransmitStart();
        
        [DispId(103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int AudioTransmitStop();
        
        [DispId(109)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int StartRecord();
        
        [DispId(110)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int StopRecord();
        
        [DispId(111)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int Snap();
        
        [DispId(1103)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetVAWindow(
                    short nNo, 
                    short nEnable, 
                    [MarshalAs(UnmanagedType.LPStr)] string sTitle, 
                    short nWindowX, 
                    short nWindowY, 
                    short nWindowWidth, 
                    short nWindowHeight, 
                    int nColor);
        
        [DispId(1171)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void OSDText(
                    short vm_nEnable, 
                    short vm_nXPos, 
                    short vm_nYPos, 
                    [MarshalAs(UnmanagedType.LPStr)] string vm_sMessage, 
                    [MarshalAs(UnmanagedType.LPStr)] string vm_sFontName, 
                    short vm_nFontSize, 
                    int vm_nColor);
    }
}
