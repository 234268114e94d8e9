/*
 * Small helpers that launch the on-screen keyboard or calculator and list the serial port names
 * present on the machine.
 */
using System.Diagnostics;
using System.IO.Ports;

namespace UI.Tools
{
    class Utility
    {
        public static void OpenOnScreenKeyboard()
        {
            Process.Start("osk.exe");
        }

        public static void OpenCalculator()
        {
            Process.Start("calc.exe");
        }

        public static string[] getSerialPorts()
        {
            return SerialPort.GetPortNames();
        }
    }
}
