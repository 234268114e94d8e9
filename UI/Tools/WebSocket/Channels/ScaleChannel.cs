/*
 * Serves one WebSocket session for a scale: text commands map to DeviceProvider calls for the
 * brand and port given at construction, and each result is sent back as text. "getweight" starts a
 * background thread that polls the weight and streams each reading until "stopweight" clears
 * _ShouldGetWeight or a reading comes back empty. _ShouldGetWeight and _IsThreadStarted are shared
 * between the socket handler and that thread.
 */
using System;
using System.Linq;
using System.Threading;
using BussinessEntity.Constants;
using Hardware;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace UI.Tools.WebSocket.Channels
{
    class ScaleChannel : WebSocketBehavior
    {
        private bool _ShouldGetWeight = true;
        private bool _IsThreadStarted;
        private Thread _MessageThread;
        private ScaleBrandTypes _brand;
        private string _portName;
        private DeviceProvider _deviceProvider;

        public ScaleChannel(ScaleBrandTypes brand, string portName)
        {
            _brand = brand;
            _portName = portName;
            _deviceProvider = DeviceProvider.GetInstance();
        }

        protected override void OnOpen()
        {
            base.OnOpen();
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            // Commands are matched case-insensitively; an unknown command yields null and the
            // client receives "NULL".
            var result = messageHandler(e.Data);

            if (result == null)
            {
                Send("NULL");
            }
            else
            {
                Send(result.ToString());
            }
        }

        protected override void OnClose(CloseEventArgs e)
        {
            base.OnClose(e);
        }

        private object messageHandler(string message)
        {
            object result = null;

            switch (message.ToLower())
            {
                case "disconnect":
                    {
                        result = _deviceProvider.Communicate_ScalePos(_brand, Command.Disconnect, _portName);
                        break;
                    }

                case "connect":
                    {
                        result = _deviceProvider.Communicate_ScalePos(_brand, Command.Connect, _portName);
                        break;
                    }

                case "getweight":
                    {
                        // _IsThreadStarted keeps a second getweight from starting another poller.
                        // It is cleared by stopweight, by an empty reading or by the loop ending,
                        // but not when the thread exits through an exception.
                        if (!_IsThreadStarted)
                        {
                            _MessageThread = new Thread(SendWeight);
                            _MessageThread.IsBackground = true;
                            _ShouldGetWeight = true;
                            _MessageThread.Start();
                            _IsThreadStarted = true;
                            result = "Thread Started";
                            
                        }
                        else
                        {
                            result = "Rejected";
                        }
                        break;
                    }

                case "stopweight":
                    {
                        // The loop sees the cleared flag only at its next check, so one more
                        // reading may still be sent; the reply is OK even when nothing was
                        // polling.
                        if (_ShouldGetWeight)
                        {
                            _ShouldGetWeight = false;
                            _IsThreadStarted = false;
                            _deviceProvider.Communicate_ScalePos(_brand, Command.Disconnect, _portName);
                        }

                        result = "OK";
                        break;
                    }
                case "setzero":
                    {
                        result = _deviceProvider.Communicate_ScalePos(_brand, Command.SetZero, _portName);
                        break;
                    }
            }

            return result;
        }

        private void SendWeight()
        {
            try
            {
                while (_ShouldGetWeight)
                {
                    var message = _deviceProvider.Communicate_ScalePos(_brand, Command.GetWeight, _portName).ToString();


                    // An empty reading is taken as a lost connection: the client is told and the
                    // thread ends without sending "Thread Stopped".
                    if (message == "")
                    {
                        Send("Not Connected");
                        _IsThreadStarted = false;
                        return;
                    }
                    else
                    {
                        Send(message);
                    }

                    // Sets the polling interval: one reading per 300 ms plus the time each call
                    // takes.
                    Thread.Sleep(300);
                }

                _IsThreadStarted = false;
                Send("Thread Stopped");
            }
            catch (Exception)
            {
                // Errors are reported only while the session is still open.
                if (State == WebSocketState.Open)
                {
                    Send("Error in getting weight");
                }
            }
        }
    }
}
