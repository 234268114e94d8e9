/*
 * Receives HTML over a WebSocket session and prints it on the configured printer. OnMessage writes
 * the message to Temp\Factor.html under the current directory and starts an STA thread. That
 * thread loads the file into a WebBrowser, prints it, then reports back to the client.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WebSocketSharp;
using WebSocketSharp.Server;
using System.Drawing.Printing;
using System.Threading;

namespace UI.Tools.WebSocket.Channels
{
    class PrintChannel : WebSocketBehavior
    {
        private string BasePath = Directory.GetCurrentDirectory() + "\\Temp";
        public string selectedPrinter;
        /// <summary>
        /// Static, so all sessions share it and each message overwrites the reference; every
        /// request also reuses the same file name, so overlapping requests write to one file.
        /// </summary>
        private static Thread printer;

        protected override void OnMessage(MessageEventArgs e)
        {
            string FilePath;

            try
            {
                if (!Directory.Exists(BasePath))
                {
                    Directory.CreateDirectory(BasePath);
                }

                FilePath = Path.Combine(BasePath, "Factor.html");

                System.IO.File.WriteAllText(FilePath, e.Data);

                printer = new Thread(() => PrintDoc(FilePath, selectedPrinter));
                // WebBrowser is a COM control and needs a single-threaded apartment.
                printer.SetApartmentState(ApartmentState.STA);
                printer.Start();

            }
            catch (Exception)
            {
                // Failures while writing the file reply "Error", while failures in PrintDoc reply
                // "error" in lower case.
                Send("Error");
                return;
            }
        }

        private void PrintDoc(string htmlFilePath, string selectedPrinter)
        {
            try
            {
                using (WebBrowser browser = new WebBrowser())
                {
                    browser.Navigate(htmlFilePath);

                    browser.DocumentCompleted += (sender, e) =>
                    {
                        PrintDocument printDocument = new PrintDocument();

                        printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                        printDocument.PrinterSettings.PrinterName = selectedPrinter;

                        printDocument.PrintPage += (sender2, e2) =>
                        {
                            browser.Print();
                            e2.Cancel = true;
                        };

                        printDocument.Print();
                    };

                    while (browser.ReadyState != WebBrowserReadyState.Complete)
                    {
                        Application.DoEvents();
                    }
                }
                // Sent after the browser reports Complete and has been disposed.
                Send("Printed");
            }
            catch (Exception)
            {
                Send("error");
            }

        }
    }
}
