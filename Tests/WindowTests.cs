/*
 * Drives MainForm as its user would. ShowWindow opens it with the program's registry key deleted,
 * Click presses a button and closes any message box it opens, and Connects checks whether a
 * WebSocket server answers at a URL. The tests start and stop the server with the starter button,
 * check the settings it writes under the Config key, check that bad input leaves it off, and press
 * the scale's zero button.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BussinessEntity.Constants;
using Hardware;
using Microsoft.Win32;
using UI;
using WebSocketSharp;
using Xunit;

namespace Tests
{
    public class WindowTests
    {
        internal static MainForm ShowWindow()
        {
            // With the Config key present, Load starts the server, whose message box waits for a click.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\TelvaLinInteface", false);
            var form = new MainForm();
            form.Show();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // The search includes nested controls and takes the first match; an unknown name makes
            // the index throw.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks the button and closes each message box that the click opens, as its user would.
        /// </summary>
        private static void Click(Form form, string button)
        {
            // This is the Windows Forms timer, whose Tick runs on the UI thread while messages are
            // pumped, as inside a message box's modal loop, so it fires while PerformClick waits
            // on a box.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The open forms are copied first, since closing one changes
                    // Application.OpenForms during the loop; the main form is left open.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
                    {
                        box.Close();
                    }
                };
                timer.Start();
                Find<Button>(form, button).PerformClick();
            }
        }

        private static bool Connects(string url)
        {
            var client = new WebSocket(url);
            // Silences the client's log so that a refused connection prints nothing.
            client.Log.Output = (data, file) => { };
            client.Connect();
            // ReadyState is Open only after a completed handshake; the client is closed either way
            // so no connection outlives the check.
            var isOpen = client.ReadyState == WebSocketState.Open;
            client.Close();
            return isOpen;
        }

        [Fact]
        public void ServerButtonStartsTheServerWithTheChosenSettingsAndStopsIt()
        {
            using (var form = ShowWindow())
            {
                var grid = Find<DataGridView>(form, "Printer_DataGrid");
                // The starter saves this row's second cell as the Printer setting, as the
                // assertion below checks.
                grid.Rows[0].Selected = true;
                Find<ComboBox>(form, "ScaleSerialPort_ComboBox").Text = ScaleTests.Port;
                Find<ComboBox>(form, "PosSerialPort_comboBox").Text = "/dev/ttyUSB-pos";
                Find<TextBox>(form, "WebSocketPort_Text").Text = "4099";

                Click(form, "WebSocketStarter_Button");
                // The caption changes to the one shown while the server runs, and the /Scale path
                // then answers on port 4099.
                Assert.Equal("خاموش کردن سرور", Find<Button>(form, "WebSocketStarter_Button").Text);
                Assert.True(Connects("ws://127.0.0.1:4099/Scale"));
                using (var config = Registry.CurrentUser.OpenSubKey(@"Software\TelvaLinInteface\Config"))
                {
                    Assert.Equal("4099", config.GetValue("Port"));
                    Assert.Equal(grid.Rows[0].Cells[1].Value, config.GetValue("Printer"));
                    Assert.Equal(ScaleTests.Port, config.GetValue("ScalePort"));
                    Assert.Equal("/dev/ttyUSB-pos", config.GetValue("PosPort"));
                    Assert.Equal("19200", config.GetValue("PosBaudRate"));
                    Assert.Equal("صدر", config.GetValue("ScaleType"));
                }

                // A second click stops the server, restores the starting caption, and port 4099 no
                // longer answers.
                Click(form, "WebSocketStarter_Button");
                Assert.Equal("راه اندازی", Find<Button>(form, "WebSocketStarter_Button").Text);
                Assert.False(Connects("ws://127.0.0.1:4099/Scale"));

                // Starting again on 4098 checks that the port is read afresh from the text box on
                // each start.
                Find<TextBox>(form, "WebSocketPort_Text").Text = "4098";
                Click(form, "WebSocketStarter_Button");
                Assert.True(Connects("ws://127.0.0.1:4098/Scale"));
                // Stops the server again so it does not outlive the test.
                Click(form, "WebSocketStarter_Button");
            }
        }

        [Fact]
        public void ServerButtonLeavesTheServerOffForABadPortOrMarginOrAPortInUse()
        {
            // Holds port 4097 so that starting the server there must fail.
            var inUse = new TcpListener(IPAddress.Loopback, 4097);
            inUse.Start();
            try
            {
                using (var form = ShowWindow())
                {
                    Find<DataGridView>(form, "Printer_DataGrid").Rows[0].Selected = true;
                    // Each case spoils one setting: "abc" is not a port number, the empty right
                    // margin is missing with an otherwise valid port, and 4097 is already in use.
                    foreach (var (port, margin) in new[] { ("abc", "0"), ("4096", ""), ("4097", "0") })
                    {
                        Find<TextBox>(form, "WebSocketPort_Text").Text = port;
                        Find<TextBox>(form, "printer_MarginRight").Text = margin;
                        Click(form, "WebSocketStarter_Button");
                        // The caption stays the starting one, so the server did not start.
                        Assert.Equal("راه اندازی", Find<Button>(form, "WebSocketStarter_Button").Text);
                    }
                }
            }
            finally
            {
                inUse.Stop();
            }
        }

        [Fact]
        public void ZeroButtonSetsTheScalesZero()
        {
            // The scale reads 1250 before the click.
            ScaleTests.ZeroTheEmptyPanAndLoad1250Grams();
            using (var form = ShowWindow())
            {
                Find<ComboBox>(form, "ScaleSerialPort_ComboBox").Text = ScaleTests.Port;
                Click(form, "ScaleSetZero_Button");
            }

            var scale = DeviceProvider.GetInstance();
            Assert.Equal(true, scale.Communicate_ScalePos(ScaleBrandTypes.Sadr, Command.Connect, ScaleTests.Port));
            // The click set zero with 1250 grams on the pan, so the reading is 1250 − 1250 = 0.
            Assert.Equal("0", scale.Communicate_ScalePos(ScaleBrandTypes.Sadr, Command.GetWeight, ScaleTests.Port));
            scale.Communicate_ScalePos(ScaleBrandTypes.Sadr, Command.Disconnect, ScaleTests.Port);
            // Restores zero for the empty pan, so later tests read 1250 again.
            ScaleTests.ZeroTheEmptyPanAndLoad1250Grams();
        }
    }
}
