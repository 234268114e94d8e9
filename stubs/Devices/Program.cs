// Stand-ins for two devices, each at the far end of a serial line (socat joins the line to this
// program's standard input and output):
//   Devices.exe scale PANFILE   the scale: "C" -> "C"; "*" -> the load on its pan in grams (the number
//                               in PANFILE) less the load at its last zero; "@" -> sets zero, "@".
//   Devices.exe pos BALANCE     the POS terminal: reads a sale "AM:amount;TI:..;PC:.." and, after the
//                               customer's card and PIN, answers "RS:code;AM:amount;TR:trace;RN:reference".
//                               RS 00 approved, 12 the amount is not a positive whole number, 51 the
//                               amount is above the card's BALANCE.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Devices
{
    internal static class Program
    {
        private static readonly Stream Output = Console.OpenStandardOutput();

        private static void Main(string[] args)
        {
            if (args[0] == "scale")
            {
                RunScale(args[1]);
            }
            else
            {
                RunPosTerminal(decimal.Parse(args[1], CultureInfo.InvariantCulture));
            }
        }

        private static void Answer(string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            Output.Write(bytes, 0, bytes.Length);
            Output.Flush();
        }

        private static void RunScale(string panFile)
        {
            var input = Console.OpenStandardInput();
            int zero = 0;
            int command;
            while ((command = input.ReadByte()) != -1)
            {
                switch ((char)command)
                {
                    case 'C':
                        Answer("C");
                        break;
                    case '*':
                        Answer((Load(panFile) - zero).ToString(CultureInfo.InvariantCulture));
                        break;
                    case '@':
                        zero = Load(panFile);
                        Answer("@");
                        break;
                }
            }
        }

        private static int Load(string panFile)
        {
            var text = File.Exists(panFile) ? File.ReadAllText(panFile).Trim() : "";
            return text == "" ? 0 : int.Parse(text, CultureInfo.InvariantCulture);
        }

        private static void RunPosTerminal(decimal balance)
        {
            var input = new StreamReader(Console.OpenStandardInput(), Encoding.ASCII);
            int trace = 0;
            string line;
            while ((line = input.ReadLine()) != null)
            {
                var amount = line.Split(';').Select(field => field.Split(':'))
                                 .Where(pair => pair[0] == "AM").Select(pair => pair[1]).FirstOrDefault() ?? "";
                Thread.Sleep(1000);

                decimal value;
                if (!decimal.TryParse(amount, NumberStyles.None, CultureInfo.InvariantCulture, out value) || value == 0)
                {
                    Answer($"RS:12;AM:{amount}\n");
                }
                else if (value > balance)
                {
                    Answer($"RS:51;AM:{amount}\n");
                }
                else
                {
                    trace++;
                    Answer($"RS:00;AM:{amount};TR:{trace:D6};RN:{DateTime.Now:yyMMdd}{trace:D6}\n");
                }
            }
        }
    }
}
