/*
 * Lists the printers installed on the local machine and prints an HTML file to a chosen printer.
 * LoadPrinters queries WMI for Win32_Printer entries and wraps each name in a PrinterGrid row.
 * PrintDoc loads the file into a WebBrowser and starts printing from its DocumentCompleted event
 * while pumping the message loop.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace UI.Tools
{
    class Printer
    {
        internal static List<PrinterGrid> LoadPrinters()
        {
            int counter = 0;
            List<PrinterGrid> printerNames = new List<PrinterGrid>();

            // query the local system for a list of installed printers
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * from Win32_Printer");

            // Rows are numbered in the order WMI returns them, so three printers get ids 1, 2 and
            // 3; no printers yields an empty list.
            foreach (ManagementObject printer in searcher.Get())
            {
                var printerName = printer.GetPropertyValue("Name").ToString();

                counter++;

                printerNames.Add(new PrinterGrid { id = counter, PrinterName = printerName });
            }

            return printerNames;
        }

        internal static void PrintDoc(string htmlFilePath, string selectedPrinter)
        {
            using (WebBrowser browser = new WebBrowser())
            {
                browser.Navigate(htmlFilePath);

                browser.DocumentCompleted += (sender, e) =>
                {
                    PrintDocument printDocument = new PrintDocument();

                    printDocument.PrinterSettings.PrinterName = selectedPrinter;

                    // The page is printed by browser.Print(); cancelling this PrintDocument page
                    // means the PrintDocument job itself emits nothing.
                    printDocument.PrintPage += (sender2, e2) =>
                    {

                        browser.Print();
                        e2.Cancel = true;
                    };

                    printDocument.Print();
                };

                // Pumps window messages so navigation and the completed handler can run before the
                // using block disposes the browser.
                while (browser.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }
            }
        }

        internal class PrinterGrid
        {
            [DisplayName("شماره")]
            public int id { get; set; }

            [DisplayName("نام پرینتر")]
            public string PrinterName { get; set; }
        }
    }
}
