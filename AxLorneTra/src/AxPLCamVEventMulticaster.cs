/*
 * Turns callbacks from the COM control's event interface into .NET events on the owning AxPLCamV
 * wrapper. Each callback builds an event-args object and hands it, with the wrapper as sender, to
 * the wrapper's matching Raise method. Connection and message callbacks use plain EventArgs; mouse
 * callbacks carry flags and coordinates, and errors carry a code and text.
 */
namespace AxLorneTra
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    using Marshal=System.Runtime.InteropServices.Marshal;

	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM reaches this object
	/// only through the implemented event interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxPLCamVEventMulticaster : LorneTra._DPLCamVEvents
	{
		
		/// <summary>
		/// Set once by the constructor; every callback dereferences it without a check.
		/// </summary>
		private AxPLCamV parent;
		
		public AxPLCamVEventMulticaster(AxPLCamV parent)
		{
			this.parent = parent;
		}
		
		public virtual void MsgOut()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnMsgOut(parent, e);
		}
		
		public virtual void OnConnected()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnOnConnected(parent, e);
		}
		
		public virtual void OnDisconnected()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnOnDisconnected(parent, e);
		}
		
		public virtual void OnLButtonDown(int flags, int x, int y)
		{
			_DPLCamVEvents_OnLButtonDownEvent e = new _DPLCamVEvents_OnLButtonDownEvent(flags, x, y);
			parent.RaiseOnOnLButtonDown(parent, e);
		}
		
		public virtual void OnLButtonUp(int flags, int x, int y)
		{
			_DPLCamVEvents_OnLButtonUpEvent e = new _DPLCamVEvents_OnLButtonUpEvent(flags, x, y);
			parent.RaiseOnOnLButtonUp(parent, e);
		}
		
		public virtual void OnLButtonDblClk(int flags, int x, int y)
		{
			_DPLCamVEvents_OnLButtonDblClkEvent e = new _DPLCamVEvents_OnLButtonDblClkEvent(flags, x, y);
			parent.RaiseOnOnLButtonDblClk(parent, e);
		}
		
		public virtual void OnMouseMove(int flags, int x, int y)
		{
			_DPLCamVEvents_OnMouseMoveEvent e = new _DPLCamVEvents_OnMouseMoveEvent(flags, x, y);
			parent.RaiseOnOnMouseMove(parent, e);
		}
		
		public virtual void OnError(int theErrorCode, string theErrorInfo)
		{
			_DPLCamVEvents_OnErrorEvent e = new _DPLCamVEvents_OnErrorEvent(theErrorCode, theErrorInfo);
			parent.RaiseOnOnError(parent, e);
		}
	}
}
