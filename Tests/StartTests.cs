/*
 * Checks what MainForm's Load does on a fresh profile, with the PageSetup key deleted here and the
 * program's own key deleted by ShowWindow. Load must fill the printer grid and both serial port
 * lists. It must also write the default settings under the Config key and empty header and footer
 * values under PageSetup.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadFillsThePrinterAndPortListsAndWritesTheConfigDefaults()
        {
            // With false as its second argument, the delete does not throw when the key is absent,
            // so the test also runs where the key was never made.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Internet Explorer\PageSetup", false);
            using (var form = WindowTests.ShowWindow())
            {
                Assert.NotEmpty(((DataGridView)form.Controls.Find("Printer_DataGrid", true)[0]).Rows);
                Assert.NotEmpty(((ComboBox)form.Controls.Find("ScaleSerialPort_ComboBox", true)[0]).Items);
                Assert.NotEmpty(((ComboBox)form.Controls.Find("PosSerialPort_comboBox", true)[0]).Items);
            }

            using (var config = Registry.CurrentUser.OpenSubKey(@"Software\TelvaLinInteface\Config"))
            {
                Assert.Equal("NOTCONFIGURED", config.GetValue("Printer"));
                Assert.Equal("4022", config.GetValue("Port"));
                Assert.Equal("COM3", config.GetValue("PosPort"));
                Assert.Equal("19200", config.GetValue("PosBaudRate"));
                Assert.Equal("COM1", config.GetValue("ScalePort"));
                Assert.Equal("صدر", config.GetValue("ScaleType"));
            }
            using (var pageSetup = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\PageSetup"))
            {
                Assert.Equal("", pageSetup.GetValue("footer"));
                Assert.Equal("", pageSetup.GetValue("header"));
            }
        }
    }
}
