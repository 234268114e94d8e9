// Replacement for the POS terminal maker's PC-POS library (namespace Intek.PcPosLibrary), which cannot
// be had here: only the members that PaymentChannel uses. Over a serial line it sends the terminal one
// line of KEY:VALUE fields split by ';' (AM the amount, TI the terminal, PC the processing code) and
// reads the terminal's answer, one line in the same form.
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace Intek.PcPosLibrary
{
    public class PCPOS
    {
        public enum cnType
        {
            cnSerial,
        }

        public delegate void ResponseEventHandler(string raw_response);

        /// <summary>
        /// Raised with the terminal's raw answer, from the thread that read it.
        /// </summary>
        public event ResponseEventHandler GetResponse;

        public string TerminalID { get; set; }
        public string PrCode { get; set; }
        public string Amount { get; set; }
        public cnType ConnectionType { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        public string ComPort { get; set; }
        public Response Response { get; } = new Response();

        /// <summary>
        /// Sends the sale and returns; the answer comes later through GetResponse.
        /// </summary>
        public void send_transaction()
        {
            var port = new SerialPort(ComPort) { NewLine = "\n" };
            port.Open();
            port.WriteLine($"AM:{Amount};TI:{TerminalID};PC:{PrCode}");
            new Thread(() =>
            {
                var answer = port.ReadLine();
                port.Close();
                GetResponse?.Invoke(answer);
            }) { IsBackground = true }.Start();
        }
    }

    public class Response
    {
        /// <summary>
        /// Turns the terminal's raw answer into KEY=VALUE lines.
        /// </summary>
        public string GetParsedResp(string raw_response)
        {
            var fields = raw_response.Trim().Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            return string.Join("\r\n", fields.Select(field => string.Join("=", field.Split(new[] { ':' }, 2))));
        }
    }
}
