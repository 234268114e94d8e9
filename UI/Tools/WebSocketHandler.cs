/*
 * Holds one WebSocket server on the loopback address and the device settings its channels need.
 * GetInstance stores the settings, StartWebSocketServer binds the port and registers the Scale,
 * Print, Payment and Tools paths, and StopWebSocketServer shuts it down. IsListenning records
 * whether the server is up and decides whether GetInstance may replace the instance.
 */
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BussinessEntity.Constants;
using UI.Tools.WebSocket.Channels;
using WebSocketSharp.Server;

namespace UI.Tools
{
    internal sealed class WebSocketHandler
    {
        private static WebSocketHandler _instance;
        private int _port;
        private string _scalePortName;
        private string _printerName;
        private string _PosPort;
        private string _PosBaudrate;
        private ScaleBrandTypes _scaleBrandTypes;

        private WebSocketSharp.Server.WebSocketServer wssv;

        public bool IsListenning;

        private WebSocketHandler()
        {
        }

        public static WebSocketHandler GetInstance(int port, string scalePortName, ScaleBrandTypes scaleBrand, string printerName, string posPort, string posBaudrate)
        {
            // A new instance with the given settings replaces the old one unless the old one is
            // listening; while it is, the arguments are ignored and the running instance is
            // returned.
            if (_instance == null || !_instance.IsListenning)
            {
                _instance = new WebSocketHandler();
                _instance._port = port;
                _instance._scalePortName = scalePortName;
                _instance._scaleBrandTypes = scaleBrand;
                _instance._printerName = printerName;
                _instance._PosPort = posPort;
                _instance._PosBaudrate = posBaudrate;

            }
            return _instance;
        }

        public bool StartWebSocketServer()
        {
            try
            {
                // Set before the attempt so a later GetInstance keeps this instance; the
                // port-error handler below resets it.
                IsListenning = true;

                if (wssv != null && wssv.IsListening)
                {
                    MessageBox.Show("سرور سوکت در اجرا میباشد");
                    return true;
                }

                // Binding to loopback means only clients on this machine can connect.
                wssv = new WebSocketSharp.Server.WebSocketServer(IPAddress.Loopback, _port);

                // Each factory runs per session, so every connection gets its own channel built
                // from the settings stored here.
                wssv.AddWebSocketService<ScaleChannel>("/Scale",
                                                       () => new ScaleChannel(_scaleBrandTypes, _scalePortName));
                wssv.AddWebSocketService<PrintChannel>("/Print",
                                                       () => new PrintChannel() { selectedPrinter = _printerName });

				wssv.AddWebSocketService<PaymentChannel>("/Payment",
													   () => new PaymentChannel(_PosPort,_PosBaudrate));
				wssv.AddWebSocketService<ToolsChannel>("/Tools", () => new ToolsChannel());

				wssv.Start();

                MessageBox.Show($"راه اندازی شد ws://localhost:{_port} وب سوکت بر روی ");
                return true;
            }
            catch (System.InvalidOperationException e) when (e.InnerException is SocketException ex)
            {
                // Only an InvalidOperationException wrapping a SocketException reaches here; the
                // user is told only when the port is taken, and other socket errors just return
                // false.
                IsListenning = false;
                if (ex.SocketErrorCode == SocketError.AddressAlreadyInUse)
                {
                    MessageBox.Show(".پورت مورد نظر اشغال میباشد", "خطا", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                return false;
            }
        }

        public bool StopWebSocketServer()
        {
            // Stopping when no server is listening shows an error and returns false, leaving
            // IsListenning unchanged.
            if (wssv != null && wssv.IsListening)
            {
                wssv.Stop();
                MessageBox.Show("سرور وب سوکت خاموش گردید", "پیام", MessageBoxButtons.OK, MessageBoxIcon.Information);
                IsListenning = false;
                return true;
            }
            else
            {
                MessageBox.Show("سرور وب سوکت در حال اجرا نمی باشد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
