/*
 * Sets up the settings window for a local WebSocket server that drives a scale, a receipt printer
 * and a POS device over serial ports. On load, LoadSettings first fills the combo boxes and the
 * printer grid, then the per-user config registry key overwrites them with saved values, or saves
 * defaults when a value is missing. The start button checks the port, the printer and the margins,
 * writes everything back to the registry through UpdateRegistery, and then starts or stops the
 * server. The server handler is shared between the click handler and OnFormClosing, which stops it
 * if it is still listening. The printer choice comes from the grid selection or the registry.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using UI.Tools;

namespace UI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set only when the start branch of WebSocketStarter_Button_Click runs; it stays null
        /// until then, so the stop branch and OnFormClosing depend on that order.
        /// </summary>
        private WebSocketHandler webSocketHandler;
        /// <summary>
        /// Printer name passed to the server and to test prints. It is null before any grid
        /// selection, and "NOTCONFIGURED" acts as a marker that blocks starting the server.
        /// </summary>
        private string selectedPrinter;

        public MainForm()
        {
            InitializeComponent();
        }
        [STAThread]
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // Becomes true only when the config key did not exist, meaning a first run. The server
            // then does not start on its own; on later runs it starts at the end of this method.
            bool isConfigured = false;
            // Runs before the registry reads so that the combo items and the grid exist first; the
            // stored values read below then override the defaults that LoadSettings chose.
            LoadSettings();
            Microsoft.Win32.RegistryKey currentUserKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64);
            Microsoft.Win32.RegistryKey myAppRegKey = currentUserKey.OpenSubKey("Software\\TelvaLinInteface\\Config", true);

            if (myAppRegKey == null)
            {
                myAppRegKey = currentUserKey.CreateSubKey("Software\\TelvaLinInteface\\Config");

              

                // Builds the full exe path from the entry assembly's folder and the process name.
                // This assumes the process name matches the exe file name.
                string ExecutablePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\" + Process.GetCurrentProcess().ProcessName + ".exe";

                string ValueName = "TelvalinTools";

                // On first run only, registers the exe under the current user's Run key so it
                // launches at logon.
                RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                RegKey.SetValue(ValueName, ExecutablePath);
                RegKey.Close();

                isConfigured = true;

            }
            var printer = myAppRegKey.GetValue("Printer");
            if (printer != null)
            {
                this.selectedPrinter = printer.ToString();
            }
            else
            {
                myAppRegKey.SetValue("Printer", "NOTCONFIGURED");
                this.selectedPrinter = "NOTCONFIGURED";
            }


            // A missing port is saved as "4022", which matches the designer default in the text
            // box.
            var port = myAppRegKey.GetValue("Port");
            if (port == null)
            {
                myAppRegKey.SetValue("Port", "4022");
                this.WebSocketPort_Text.Text = "4022";

            }
            else
            {
                this.WebSocketPort_Text.Text = port.ToString();


            }
            var posPort = myAppRegKey.GetValue("PosPort");
            var posBaudrate = myAppRegKey.GetValue("PosBaudRate");
            if (posPort != null)
            {
                PosSerialPort_comboBox.Text = posPort.ToString();
            }
            else
            {
                myAppRegKey.SetValue("PosPort", "COM3");
                PosSerialPort_comboBox.Text = "COM3";

            }

            if (posBaudrate != null)
            {
                PosBaudrate_ComboBox.Text = posBaudrate.ToString();
            }
            else
            {
                myAppRegKey.SetValue("PosBaudRate", "19200");
                PosBaudrate_ComboBox.Text = "19200";

            }

            var scalePort = myAppRegKey.GetValue("ScalePort");
            var scaleType = myAppRegKey.GetValue("ScaleType");

            if (scalePort != null)
            {
                ScaleSerialPort_ComboBox.Text = scalePort.ToString();
            }
            else
            {
                // Only the default is stored here; the combo keeps the first port that
                // LoadSerialPorts selected until the next load.
                myAppRegKey.SetValue("ScalePort", "COM1");

            }

            if (scaleType != null)
            {
                ScaleType_ComboBox.Text = scaleType.ToString();
            }
            else
            {
                // The stored default is the same first entry that LoadScaleSetting already
                // selected.
                myAppRegKey.SetValue("ScaleType", "صدر");

            }

            myAppRegKey.Close();
            currentUserKey.Close();


            // The margins shown come from the shared page-setup key rather than the app's own
            // config key; UpdateRegistery writes them back to the same place.
            string registryPath = @"Software\Microsoft\Internet Explorer\PageSetup";
            bool isWritable = true;
            RegistryKey pageSetupRegistryKey = Registry.CurrentUser.CreateSubKey(registryPath, isWritable);
            var marginRightvalue = pageSetupRegistryKey.GetValue("margin_right");
            var marginLeftvalue = pageSetupRegistryKey.GetValue("margin_left");
            pageSetupRegistryKey.Close();

            if (marginRightvalue != null)
            {
                printer_MarginRight.Text = marginRightvalue.ToString();
            }
            if (marginLeftvalue != null)
            {
                printer_MarginLeft.Text = marginLeftvalue.ToString();
            }

            // Starts the server automatically on every run except the first, using the values just
            // loaded. If validation fails, the user sees the same message boxes as after a click.
            if (!isConfigured)
            {
                this.WebSocketStarter_Button_Click(null, null);
            }





        }
        /// <summary>
        /// The order matters for MainForm_Load. The combos get their items and the grid binds
        /// before any registry value is applied.
        /// </summary>
        private void LoadSettings()
        {
            this.LoadSerialPorts();
            this.LoadScaleSetting();
            this.LoadPrinterDataGridView();
            this.LoadPosSetting();
            this.SetRegisterySettingForPrinter();
        }

        /// <summary>
        /// Index 0 makes 19200 the selected baud rate until a stored value replaces it. A port is
        /// selected only when at least one serial port exists.
        /// </summary>
        private void LoadPosSetting()
        {
            string[] BaudrateList = new string[]
            {
                "19200",
                "115200",
            };

            foreach (var item in BaudrateList)
            {
                PosBaudrate_ComboBox.Items.Add(item);
            }
            PosBaudrate_ComboBox.SelectedIndex = 0;

            var posPorts = this.getSerialPorts();

            foreach (var item in posPorts)
            {
                PosSerialPort_comboBox.Items.Add(item);
            }

            if (posPorts.Length > 0)
            {
                PosSerialPort_comboBox.SelectedIndex = 0;
            }


        }

        /// <summary>
        /// Blanks the header and footer values under the same page-setup key that holds the
        /// margins. This runs on every load.
        /// </summary>
        private void SetRegisterySettingForPrinter()
        {

            string registryPath = @"Software\Microsoft\Internet Explorer\PageSetup";
            bool isWritable = true;

            RegistryKey pageSetupRegistryKey = Registry.CurrentUser.CreateSubKey(registryPath, isWritable);
            pageSetupRegistryKey.SetValue("footer", "");
            pageSetupRegistryKey.SetValue("header", "");
            pageSetupRegistryKey.Close();

        }

        /// <summary>
        /// Persists both sets of settings. The margins go to the page-setup key; as doubles,
        /// SetValue stores them as strings such as "0.5". Everything else goes to the app config
        /// key, but only if that key already exists, otherwise nothing is saved there.
        /// </summary>
        private void UpdateRegistery(double marginRight , double marginLeft)
        {
            string registryPath = @"Software\Microsoft\Internet Explorer\PageSetup";
            bool isWritable = true;

            RegistryKey pageSetupRegistryKey = Registry.CurrentUser.CreateSubKey(registryPath, isWritable);

            pageSetupRegistryKey.SetValue("margin_left", marginLeft);
            pageSetupRegistryKey.SetValue("margin_right", marginRight);

            pageSetupRegistryKey.Close();


            Microsoft.Win32.RegistryKey currentUserKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64);
            Microsoft.Win32.RegistryKey myAppRegKey = currentUserKey.OpenSubKey("Software\\TelvaLinInteface\\Config", true);

            if (myAppRegKey != null)
            {
                myAppRegKey.SetValue("Port", this.WebSocketPort_Text.Text);

                myAppRegKey.SetValue("Printer", this.selectedPrinter);

                myAppRegKey.SetValue("PosPort", this.PosSerialPort_comboBox.Text);
                myAppRegKey.SetValue("PosBaudRate", this.PosBaudrate_ComboBox.Text);
                myAppRegKey.SetValue("ScalePort", this.ScaleSerialPort_ComboBox.Text);
                myAppRegKey.SetValue("ScaleType", this.ScaleType_ComboBox.Text);
                myAppRegKey.Close();
            }
            currentUserKey.Close();

        }


        /// <summary>
        /// Fills only the scale port list; LoadPosSetting fetches the port list again for the POS
        /// combo.
        /// </summary>
        private void LoadSerialPorts()
        {
            var serialPorts = this.getSerialPorts();
            foreach (var item in serialPorts)
            {
                this.ScaleSerialPort_ComboBox.Items.Add(item);
            }

            if (serialPorts.Length > 0)
            {
                this.ScaleSerialPort_ComboBox.SelectedIndex = 0;
            }
        }

        private void LoadScaleSetting()
        {
            string[] scaleTypes = new string[] {
                "صدر",
                "محک",
            };

            foreach (var item in scaleTypes)
            {
                this.ScaleType_ComboBox.Items.Add(item);
            }
            this.ScaleType_ComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Clearing the current cell's selection and setting selectedPrinter to null means no
        /// printer counts as chosen until the user picks a row or MainForm_Load applies the stored
        /// name.
        /// </summary>
        private void LoadPrinterDataGridView()
        {
            var printers = Printer.LoadPrinters();

            Printer_DataGrid.DataSource = printers;

            Printer_DataGrid.CurrentCell.Selected = false;

            Printer_DataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The first column is set to 30 pixels after Fill mode is turned on; the other columns
            // share the remaining width.
            Printer_DataGrid.Columns[0].Width = 30;
            this.selectedPrinter = null;
        }

        private string[] getSerialPorts()
        {
            return Utility.getSerialPorts();
        }

        private void Calculator_Button_Click(object sender, System.EventArgs e)
        {
            Utility.OpenCalculator();
        }

        private void ScreenKeyboard_Button_Click(object sender, System.EventArgs e)
        {
            Utility.OpenOnScreenKeyboard();
        }

        /// <summary>
        /// The button caption holds the server state: any caption other than the stop caption leads
        /// to the start path. That caption is set only after a successful start.
        /// </summary>
        private void WebSocketStarter_Button_Click(object sender, System.EventArgs e)
        {
            if (this.WebSocketStarter_Button.Text != "خاموش کردن سرور")
            {
                if (!Validate())
                {
                    MessageBox.Show("طول پورت نامعتبر است");
                    return;
                }
                // Blocks starting when no printer has been picked, including the marker saved on
                // first run.
                if (string.IsNullOrEmpty(this.selectedPrinter) || this.selectedPrinter == "NOTCONFIGURED")
                {
                    MessageBox.Show("پرینتر مورد نظر خود را انتخاب نمایید");
                    return;
                }

                // Both margins must parse as doubles in the current culture; for example, "0.5"
                // passes and "abc" fails. Parsing stops at the first failure.
                if (!double.TryParse(this.printer_MarginRight.Text, out double marginRight) || !double.TryParse(this.printer_MarginLeft.Text, out double marginLeft))
                {
                    MessageBox.Show("فاصله پرینتر نامعتبر است");
                    return;
                }

                // Saves the settings before the server starts, so they are stored even if the
                // start fails.
                this.UpdateRegistery(marginRight, marginLeft);
                // Defaults to Sadr, so an unexpected combo text falls through to the default
                // branch and still yields a brand.
                BussinessEntity.Constants.ScaleBrandTypes selectedScaleBrand = BussinessEntity.Constants.ScaleBrandTypes.Sadr;
            

                switch (this.ScaleType_ComboBox.Text)
                {
                    case "محک":
                        selectedScaleBrand = BussinessEntity.Constants.ScaleBrandTypes.Mahak;
                        break;
                    case "صدر":
                        selectedScaleBrand = BussinessEntity.Constants.ScaleBrandTypes.Sadr;
                        break;
                    default:
                        break;
                }

                // Convert.ToInt32 cannot throw here because Validate has already accepted the same
                // text.
                webSocketHandler = Tools.WebSocketHandler.GetInstance(Convert.ToInt32(this.WebSocketPort_Text.Text),this.ScaleSerialPort_ComboBox.Text, selectedScaleBrand, this.selectedPrinter, this.PosSerialPort_comboBox.Text, this.PosBaudrate_ComboBox.Text);
                var isStart = webSocketHandler.StartWebSocketServer();

                if (isStart)
                {
                    this.WebSocketPort_Text.Enabled = false;
                    this.WebSocketStarter_Button.Text = "خاموش کردن سرور";
                }
                else
                {
                    this.WebSocketStarter_Button.Text = "راه اندازی";
                }

            }
            else
            {
                // The port box is re-enabled before the stop result is known. If the stop fails,
                // the caption stays on stop and an error is shown.
                this.WebSocketPort_Text.Enabled = true;
                var isStopped = this.webSocketHandler.StopWebSocketServer();

                if (isStopped)
                {
                    this.WebSocketStarter_Button.Text = "راه اندازی";

                }
                else
                {
                    MessageBox.Show("خطا در خاموش کردن وب سوکت");
                }
            }
        }

        /// <summary>
        /// Accepts only integers from 1 to 65535. For example, "4022" passes, while "0", "70000"
        /// and "" fail.
        /// </summary>
        private bool Validate()
        {
            if (int.TryParse(this.WebSocketPort_Text.Text, out int port) && port <= 65535 && port >= 1)
            {
                return true;
            }

            return false;
        }


        private void ScaleConnectivityTest_Button_Click(object sender, System.EventArgs e)
        {
            BussinessEntity.Constants.ScaleBrandTypes selectedScaleBrand;


            // Any text other than the Mahak caption maps to Sadr. The same rule is used by the
            // weight test and set-zero handlers below.
            if (ScaleType_ComboBox.Text == "محک")
            {
                selectedScaleBrand = BussinessEntity.Constants.ScaleBrandTypes.Mahak;
            }
            else
            {
                selectedScaleBrand = BussinessEntity.Constants.ScaleBrandTypes.Sadr;

            }

            TestHandler.ScaleTest(BussinessEntity.Constants.Command.CheckConnectivity, selectedScaleBrand, ScaleSerialPort_ComboBox.Text);

        }
        private void ScaleWeghtTest_Button_Click(object sender, System.EventArgs e)
        {
            BussinessEntity.Constants.ScaleBrandTypes selectedScaleBrand;


            if (ScaleType_ComboBox.Text == "محک")
            {
                selectedScaleBrand = BussinessEntity.Constants.ScaleBrandTypes.Mahak;
            }
            else
            {
                selectedScaleBrand = BussinessEntity.Constants.ScaleBrandTypes.Sadr;

            }

            TestHandler.ScaleTest(BussinessEntity.Constants.Command.GetWeight, selectedScaleBrand, ScaleSerialPort_ComboBox.Text);

        }
        private void ScaleSetZero_Button_Click(object sender, System.EventArgs e)
        {
            BussinessEntity.Constants.ScaleBrandTypes selectedScaleBrand;


            if (ScaleType_ComboBox.Text == "محک")
            {
                selectedScaleBrand = BussinessEntity.Constants.ScaleBrandTypes.Mahak;
            }
            else
            {
                selectedScaleBrand = BussinessEntity.Constants.ScaleBrandTypes.Sadr;

            }

            TestHandler.ScaleTest(BussinessEntity.Constants.Command.SetZero, selectedScaleBrand, ScaleSerialPort_ComboBox.Text);


        }
        private void PrintTest_Button_Click(object sender, System.EventArgs e)
        {
            // The test page is index.html in the entry assembly's folder. It prints to the current
            // selectedPrinter, which may still be null.
            var fileName = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\index.html";

            Printer.PrintDoc(fileName, this.selectedPrinter);
        }

        private void Printer_DataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Reads the name from the PrinterGrid item bound to the current row, so the grid's
            // data source must hold PrinterGrid items.
            this.selectedPrinter = ((Printer.PrinterGrid)this.Printer_DataGrid.Rows[Printer_DataGrid.CurrentRow.Index].DataBoundItem).PrinterName;

        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (this.webSocketHandler != null)
            {
                // Stops the server only if the handler was created and is still listening.
                if (this.webSocketHandler.IsListenning)
                {
                    this.webSocketHandler.StopWebSocketServer();
                }
            }

        }

        private void PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

        }
    }

}
