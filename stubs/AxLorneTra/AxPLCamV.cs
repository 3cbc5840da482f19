// Stand-in for the Windows Forms wrapper of the CamV.ocx camera viewer. The real control hosts an
// ActiveX video renderer, which is not rebuilt here and which Mono cannot host. This Control takes
// the members the program uses: Play() opens a TCP connection to the host named in MediaURL on
// HttpPort (RTSPStream "HTTP") or HttpsPort ("HTTPS") and raises OnConnected or OnError through an
// AxPLCamVEventMulticaster; Stop() closes it and raises OnDisconnected. It paints the URL it plays.
namespace AxLorneTra
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Net.Sockets;
	using System.Windows.Forms;

	public class AxPLCamV : Control, ISupportInitialize
	{
		private readonly AxPLCamVEventMulticaster eventMulticaster;
		private TcpClient client;
		private string state = "Stopped";

		public event EventHandler MsgOut;
		public event EventHandler OnConnected;
		public event EventHandler OnDisconnected;
		public event _DPLCamVEvents_OnLButtonDownEventHandler OnLButtonDown;
		public event _DPLCamVEvents_OnLButtonUpEventHandler OnLButtonUp;
		public event _DPLCamVEvents_OnLButtonDblClkEventHandler OnLButtonDblClk;
		public new event _DPLCamVEvents_OnMouseMoveEventHandler OnMouseMove;
		public event _DPLCamVEvents_OnErrorEventHandler OnError;

		public AxPLCamV()
		{
			eventMulticaster = new AxPLCamVEventMulticaster(this);
			BackColor = Color.Black;
			ForeColor = Color.White;
		}

		public string MediaURL { get; set; }
		public string MediaUsername { get; set; }
		public string MediaPassword { get; set; }
		public int HttpPort { get; set; }
		public int HttpsPort { get; set; }
		public string RTSPStream { get; set; }
		/// <summary>
		/// OcxState is only stored here, so saved settings are kept but never applied; in AxHost,
		/// which generated ActiveX wrappers derive from, setting OcxState loads that saved state
		/// into the hosted control.
		/// </summary>
		public AxHost.State OcxState { get; set; }

		/// <summary>
		/// BeginInit and EndInit do nothing in this stub, whereas AxHost uses EndInit to finish
		/// setting up and can create the hosted control there.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void Play()
		{
			Stop();
			int port = RTSPStream == "HTTPS" ? HttpsPort : HttpPort;
			string host;
			try
			{
				host = new Uri(MediaURL).Host;
			}
			catch (Exception ex)
			{
				Post(() => eventMulticaster.OnError(-1, ex.Message));
				return;
			}
			TcpClient connecting = new TcpClient();
			client = connecting;
			SetState("Connecting " + MediaURL);
			try
			{
				connecting.BeginConnect(host, port, result => Connected(connecting, result), null);
			}
			catch (Exception ex)
			{
				Failed(connecting, ex);
			}
		}

		public void Stop()
		{
			TcpClient open = client;
			client = null;
			if (open == null)
			{
				return;
			}
			bool wasConnected = open.Connected;
			open.Close();
			SetState("Stopped");
			if (wasConnected)
			{
				Post(eventMulticaster.OnDisconnected);
			}
		}

		private void Connected(TcpClient connecting, IAsyncResult result)
		{
			try
			{
				connecting.EndConnect(result);
			}
			catch (Exception ex)
			{
				Failed(connecting, ex);
				return;
			}
			if (client != connecting)
			{
				return;
			}
			SetState("Playing " + MediaURL);
			Post(eventMulticaster.OnConnected);
		}

		private void Failed(TcpClient connecting, Exception ex)
		{
			if (client != connecting)
			{
				return;
			}
			client = null;
			connecting.Close();
			SocketException socketError = ex as SocketException;
			int code = socketError != null ? socketError.ErrorCode : -1;
			SetState("Error " + MediaURL);
			Post(() => eventMulticaster.OnError(code, ex.Message));
		}

		private void SetState(string text)
		{
			state = text;
			Post(Invalidate);
		}

		// The real control raises its events on the thread that owns the window.
		private void Post(Action action)
		{
			if (IsHandleCreated)
			{
				BeginInvoke(action);
			}
			else
			{
				action();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, state, Font, ClientRectangle, ForeColor,
				TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}

		internal void RaiseOnMsgOut(object sender, EventArgs e)
		{
			if (MsgOut != null) MsgOut(sender, e);
		}

		internal void RaiseOnOnConnected(object sender, EventArgs e)
		{
			if (OnConnected != null) OnConnected(sender, e);
		}

		internal void RaiseOnOnDisconnected(object sender, EventArgs e)
		{
			if (OnDisconnected != null) OnDisconnected(sender, e);
		}

		internal void RaiseOnOnLButtonDown(object sender, _DPLCamVEvents_OnLButtonDownEvent e)
		{
			if (OnLButtonDown != null) OnLButtonDown(sender, e);
		}

		internal void RaiseOnOnLButtonUp(object sender, _DPLCamVEvents_OnLButtonUpEvent e)
		{
			if (OnLButtonUp != null) OnLButtonUp(sender, e);
		}

		internal void RaiseOnOnLButtonDblClk(object sender, _DPLCamVEvents_OnLButtonDblClkEvent e)
		{
			if (OnLButtonDblClk != null) OnLButtonDblClk(sender, e);
		}

		internal void RaiseOnOnMouseMove(object sender, _DPLCamVEvents_OnMouseMoveEvent e)
		{
			if (OnMouseMove != null) OnMouseMove(sender, e);
		}

		internal void RaiseOnOnError(object sender, _DPLCamVEvents_OnErrorEvent e)
		{
			if (OnError != null) OnError(sender, e);
		}
	}
}
