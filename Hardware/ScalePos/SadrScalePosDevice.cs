/*
 * Wraps one SadrPosScale PosScaleDevice behind a single shared instance that opens the device on a
 * given port name, wires the device's events to private handlers and answers scale commands with
 * short status strings. Connect must succeed before SetZero, GetWeight or Disconnect do any device
 * work; until then they return fixed strings. Weight arrives through WeightEvent and is cached, so
 * GetWeight reports the last pushed value rather than reading the scale. SetZero pairs a cleared
 * result field with the SendCommandConfirm handler to learn whether the device confirmed the key.
 */
using System;
using System.Threading;
using SadrPosScale;

namespace Hardware.ScalePos
{
    internal sealed class SadrScalePosDevice
    {
        private static SadrScalePosDevice _instance;
        private string _weight;
        private string result;
        /// <summary>
        /// Guards Connect and Disconnect so the device is created and handlers are subscribed only
        /// once per connection.
        /// </summary>
        private bool isConnected = false;
        public PosScaleDevice PosScale = null;
        private SadrScalePosDevice()
        {

        }

        public static SadrScalePosDevice GetInstance()
        {
            if (_instance == null)
            {
                _instance = new SadrScalePosDevice();
            }

            return _instance;
        }


        public void Connect(string PortName)
        {

            try
            {

                if (!isConnected)
                {

                    // Any exception here or below is caught by the empty catch, so a failed
                    // connect leaves isConnected false and the caller sees no error.
                    PosScale = new PosScaleDevice(PortName, 9600);

                    PosScale.ConnectToScale();
                    PosScale.DeviceConnected += PosScale_DeviceConnected;
                    PosScale.ResultEvent += new EventHandler<ResultEventArgs>(PosScale_ResultEvent);
                    PosScale.WeightEvent += PosScale_WeightEvent;
                    PosScale.SendCommandConfirm += PosScale_SendCommandConfirm;

                    isConnected = true;
                }
            }
            catch
            {
            }
        }

        private void PosScale_DeviceConnected(object sender, EventArgs e)
        {
            isConnected = true;
        }

        public string Disconnect()
        {
            try
            {
                if (isConnected)
                {
                    PosScale.DisconnectFromScale(); 
                    PosScale.ResultEvent -= PosScale_ResultEvent;
                    PosScale.WeightEvent -= PosScale_WeightEvent;
                    PosScale.SendCommandConfirm -= PosScale_SendCommandConfirm;
                    isConnected = false;
                    return "OK";
                }
                else
                {
                    return "Scale is not connected";
                }
            }
            catch
            {
                return "Error";
            }
        }

        private void PosScale_SendCommandConfirm(object sender, EventArgs e)
        {
            result = "OK";
        }

        private void PosScale_WeightEvent(object sender, WeightEventArgs e)
        {
            _weight = e.Weight;
        }

        private void PosScale_ResultEvent(object sender, ResultEventArgs e)
        {
            Console.Write(e.Result);
        }

        public string SetZero()
        {
            try
            {
                if (isConnected)
                {
                    result = "";
                    PosScale.SendKey(KeyType.Zero);
                    System.Threading.Thread.Sleep(200);
                    // Returns "OK" only if SendCommandConfirm fired during the 200 ms wait;
                    // otherwise returns the empty string set above.
                    return result;
                }
                else
                {
                    return "Connect Scale";
                }
            }
            catch (Exception)
            {
                return "Error";
            }
            finally
            {
                // Cleared before and after each attempt, so a late confirmation of an earlier
                // attempt is not returned as this one's "OK".
                result = "";
            }

        }

        public string GetWeight()
        {
            if (isConnected)
            {
                // Null until the first WeightEvent after the instance is created.
                return _weight;
            }
            return "";
        }
    }


}
