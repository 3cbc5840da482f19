/*
 * Tests the AxPLCamV control on its own. AxPLCamVEventMulticaster must hand error and connect
 * events to the control's own events, with the control as the sender. Play must pick its port by
 * RTSPStream and report connect, stop and failure through events. The controls are created on the
 * program's UI thread through the harness, and the test thread waits for the events with
 * ManualResetEvents.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AxLorneTra;
using Xunit;

namespace IPWizard.Tests
{
    /// <summary>
    /// In the program's collection: Mono's WinForms posts to the thread that made the first
    /// control, so the controls here are made on the program's UI thread.
    /// </summary>
    [Collection("Program")]
    public class ViewerEventsTests
    {
        private readonly ProgramHarness program;

        public ViewerEventsTests(ProgramHarness program)
        {
            this.program = program;
        }

        [Fact]
        public void MulticasterHandsErrorCodeAndTextAndConnectedToTheControlsHandlers()
        {
            AxPLCamV viewer = program.Ui(() => new AxPLCamV());
            object errorSender = null;
            _DPLCamVEvents_OnErrorEvent error = null;
            object connectedSender = null;
            viewer.OnError += (s, e) => { errorSender = s; error = e; };
            viewer.OnConnected += (s, e) => connectedSender = s;

            AxPLCamVEventMulticaster multicaster = new AxPLCamVEventMulticaster(viewer);
            multicaster.OnError(10061, "refused");
            multicaster.OnConnected();

            Assert.Same(viewer, errorSender);
            Assert.Equal(10061, error.theErrorCode);
            Assert.Equal("refused", error.theErrorInfo);
            Assert.Same(viewer, connectedSender);
        }

        [Fact]
        public void PlayConnectsToTheChosenPortAndReportsAClosedOne()
        {
            // Port 0 lets the system choose a free port. The second listener is stopped at once,
            // so its port has nothing listening when Play tries it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int openPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int closedPort = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();

            AxPLCamV viewer = program.Ui(() => new AxPLCamV());
            ManualResetEvent connected = new ManualResetEvent(false);
            ManualResetEvent failed = new ManualResetEvent(false);
            ManualResetEvent disconnected = new ManualResetEvent(false);
            viewer.OnConnected += (s, e) => connected.Set();
            viewer.OnError += (s, e) => failed.Set();
            viewer.OnDisconnected += (s, e) => disconnected.Set();

            // With RTSPStream set to HTTPS, Play should use HttpsPort, the open port, while
            // HttpPort is the closed one. A successful connect therefore shows the port choice
            // follows RTSPStream.
            viewer.MediaURL = "rtsp://127.0.0.1/media.amp?streamprofile=P1";
            viewer.HttpsPort = openPort;
            viewer.HttpPort = closedPort;
            viewer.RTSPStream = "HTTPS";
            viewer.Play();
            Assert.True(connected.WaitOne(5000));
            // WaitOne(0) only reads the current state: the successful connect must not have raised
            // an error.
            Assert.False(failed.WaitOne(0));
            viewer.Stop();
            Assert.True(disconnected.WaitOne(5000));

            // Switching to HTTP sends the same Play to the closed port, which must end in OnError
            // within 5 seconds.
            viewer.RTSPStream = "HTTP";
            viewer.Play();
            Assert.True(failed.WaitOne(5000));
            listener.Stop();
        }
    }
}
