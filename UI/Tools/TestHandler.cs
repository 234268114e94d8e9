/*
 * Sends single-character test commands to a scale on a serial port and reports the outcome in a
 * message box. ScaleTest routes a command to one of three helpers. Each helper opens the port
 * named by data, writes one character, waits 400 ms, reads whatever has arrived, closes the port
 * and shows the result.
 */
using System;
using BussinessEntity.Constants;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace UI.Tools
{
    class TestHandler
    {
        internal static void ScaleTest(Command command, ScaleBrandTypes brand, object data = null)
        {

            // Only the Sadr brand is handled; any other brand, or a command other than these
            // three, does nothing. data must be the port name and not null, since ToString is
            // called on it.
            if (brand == ScaleBrandTypes.Sadr)
            {
                if (command == Command.CheckConnectivity)
                {
                    SadrScaleConnectivity(data.ToString());
                }

                else if (command == Command.GetWeight)
                {
                    SadrScaleGetWeight(data.ToString());
                }

                else if (command == Command.SetZero)
                {
                    SadrScaleSetZero(data.ToString());
                }
            }
        }


        private static void SadrScaleConnectivity(string portName)
        {
            SerialPort port = new SerialPort(portName);

            port.Open();

            port.Write("C");

            // The pause gives the scale time to answer, because ReadExisting returns only bytes
            // already buffered and does not wait for more.
            Thread.Sleep(400);

            string result = port.ReadExisting();

            port.Close();

            // A connected scale is expected to echo the command character back.
            if (result == "C")
            {
                MessageBox.Show("OK");
            }
            else
            {
                MessageBox.Show("Not OK");
            }
        }

        private static void SadrScaleGetWeight(string portName)
        {
            SerialPort port = new SerialPort(portName);

            port.Open();

            port.Write("*");

            Thread.Sleep(400);

            string result = port.ReadExisting();

            port.Close();

            if (result != "" || result == null)
            {
                MessageBox.Show($"{Convert.ToInt32(result)} gram");
            }
            else
            {
                MessageBox.Show("Not OK");
            }
        }

        private static void SadrScaleSetZero(string portName)
        {
            SerialPort port = new SerialPort(portName);

            port.Open();

            port.Write("@");

            Thread.Sleep(400);

            string result = port.ReadExisting();

            port.Close();

            if (result == "@")
            {
                MessageBox.Show("OK");
            }
            else
            {
                MessageBox.Show("Not OK");
            }
        }
    }
}
