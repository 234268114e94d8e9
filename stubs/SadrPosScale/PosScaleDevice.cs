// Replacement for the scale maker's SDK (namespace SadrPosScale), which cannot be had here: only the
// members that Hardware's SadrScalePosDevice uses. It talks to the scale over its serial port in the
// scale's protocol: "C" is answered "C", "*" with the weight in grams, "@" (set zero) with "@".
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace SadrPosScale
{
    public enum KeyType
    {
        Zero,
    }

    public class ResultEventArgs : EventArgs
    {
        public string Result { get; set; }
    }

    public class WeightEventArgs : EventArgs
    {
        public string Weight { get; set; }
    }

    public class PosScaleDevice
    {
        private const int AnswerTime = 100;
        private const int ReadingInterval = 200;

        private static readonly Dictionary<KeyType, string> KeyCommands = new Dictionary<KeyType, string>
        {
            { KeyType.Zero, "@" },
        };

        private readonly SerialPort _port;
        private Thread _reader;
        private volatile bool _connected;
        private string _weight;
        private EventHandler<WeightEventArgs> _weightEvent;

        public event EventHandler DeviceConnected;
        public event EventHandler<ResultEventArgs> ResultEvent;
        public event EventHandler SendCommandConfirm;

        /// <summary>
        /// Raised with each reading while connected; a new subscriber gets the latest reading at once.
        /// </summary>
        public event EventHandler<WeightEventArgs> WeightEvent
        {
            add
            {
                _weightEvent += value;
                if (_weight != null)
                {
                    value(this, new WeightEventArgs { Weight = _weight });
                }
            }
            remove { _weightEvent -= value; }
        }

        public PosScaleDevice(string portName, int baudRate)
        {
            _port = new SerialPort(portName, baudRate);
        }

        /// <summary>
        /// Opens the port, checks that the scale answers, takes the first reading and goes on reading.
        /// </summary>
        public void ConnectToScale()
        {
            _port.Open();
            if (Ask("C") != "C")
            {
                _port.Close();
                throw new TimeoutException("The scale on " + _port.PortName + " does not answer");
            }

            _weight = Ask("*");
            _connected = true;
            DeviceConnected?.Invoke(this, EventArgs.Empty);
            _reader = new Thread(ReadWeights) { IsBackground = true };
            _reader.Start();
        }

        public void DisconnectFromScale()
        {
            _connected = false;
            _reader?.Join();
            _port.Close();
        }

        public void SendKey(KeyType key)
        {
            var command = KeyCommands[key];
            if (Ask(command) == command)
            {
                SendCommandConfirm?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ReadWeights()
        {
            try
            {
                while (_connected)
                {
                    var weight = Ask("*");
                    if (weight != "")
                    {
                        _weight = weight;
                        _weightEvent?.Invoke(this, new WeightEventArgs { Weight = weight });
                    }
                    Thread.Sleep(ReadingInterval);
                }
            }
            catch (Exception ex)
            {
                ResultEvent?.Invoke(this, new ResultEventArgs { Result = ex.Message });
            }
        }

        private string Ask(string command)
        {
            lock (_port)
            {
                _port.Write(command);
                Thread.Sleep(AnswerTime);
                return _port.ReadExisting();
            }
        }
    }
}
