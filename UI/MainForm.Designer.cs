namespace UI
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer-created container is disposed here; components are owned by it, so
            // they are released together when the form is disposed with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must run even when components is null so the form's own window handle
            // and child controls are still released.
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.PosBaudrate_ComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.PosSerialPort_comboBox = new System.Windows.Forms.ComboBox();
            this.PrintTest_Button = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.printer_MarginLeft = new System.Windows.Forms.TextBox();
            this.printer_MarginRight = new System.Windows.Forms.TextBox();
            this.Printer_DataGrid = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ScaleSetZero_Button = new System.Windows.Forms.Button();
            this.ScaleWeghtTest_Button = new System.Windows.Forms.Button();
            this.ScaleConnectivityTest_Button = new System.Windows.Forms.Button();
            this.ScaleType_ComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ScaleSerialPort_ComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.WebSocketStarter_Button = new System.Windows.Forms.Button();
            this.WebSocketPort_Text = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ScreenKeyboard_Button = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Calculator_Button = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Printer_DataGrid)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.PrintTest_Button);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.WebSocketStarter_Button);
            this.groupBox1.Controls.Add(this.WebSocketPort_Text);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(204, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(602, 499);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "تنظیمات ";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.PosBaudrate_ComboBox);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.PosSerialPort_comboBox);
            this.groupBox5.Font = new System.Drawing.Font("IRANSansWeb", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(247, 340);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(347, 103);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "تنظیمات دستگاه پوز";
            // 
            // PosBaudrate_ComboBox
            // 
            this.PosBaudrate_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PosBaudrate_ComboBox.FormattingEnabled = true;
            this.PosBaudrate_ComboBox.Location = new System.Drawing.Point(147, 19);
            this.PosBaudrate_ComboBox.Name = "PosBaudrate_ComboBox";
            this.PosBaudrate_ComboBox.Size = new System.Drawing.Size(106, 30);
            this.PosBaudrate_ComboBox.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Vazir", 11.25F);
            this.label3.Location = new System.Drawing.Point(265, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 24);
            this.label3.TabIndex = 15;
            this.label3.Text = "نرخ تبادل:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Vazir", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(261, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 24);
            this.label4.TabIndex = 13;
            this.label4.Text = "پورت پوز:";
            // 
            // PosSerialPort_comboBox
            // 
            this.PosSerialPort_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PosSerialPort_comboBox.FormattingEnabled = true;
            this.PosSerialPort_comboBox.Location = new System.Drawing.Point(147, 62);
            this.PosSerialPort_comboBox.Name = "PosSerialPort_comboBox";
            this.PosSerialPort_comboBox.Size = new System.Drawing.Size(106, 30);
            this.PosSerialPort_comboBox.TabIndex = 14;
            // 
            // PrintTest_Button
            // 
            this.PrintTest_Button.BackColor = System.Drawing.Color.DarkTurquoise;
            this.PrintTest_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PrintTest_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PrintTest_Button.Font = new System.Drawing.Font("Vazir", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.PrintTest_Button.Location = new System.Drawing.Point(101, 115);
            this.PrintTest_Button.Name = "PrintTest_Button";
            this.PrintTest_Button.Size = new System.Drawing.Size(101, 31);
            this.PrintTest_Button.TabIndex = 9;
            this.PrintTest_Button.Text = "تست پرینت";
            this.PrintTest_Button.UseVisualStyleBackColor = false;
            this.PrintTest_Button.Click += new System.EventHandler(this.PrintTest_Button_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.printer_MarginLeft);
            this.groupBox4.Controls.Add(this.printer_MarginRight);
            this.groupBox4.Controls.Add(this.Printer_DataGrid);
            this.groupBox4.Font = new System.Drawing.Font("IRANSansWeb", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(60, 159);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(538, 178);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "تنظیمات پرینتر";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Vazir", 11.25F);
            this.label7.Location = new System.Drawing.Point(89, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 24);
            this.label7.TabIndex = 18;
            this.label7.Text = "فاصله از چپ:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Vazir", 11.25F);
            this.label6.Location = new System.Drawing.Point(78, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 24);
            this.label6.TabIndex = 17;
            this.label6.Text = "فاصله از راست:";
            // 
            // printer_MarginLeft
            // 
            this.printer_MarginLeft.Font = new System.Drawing.Font("Vazir FD-WOL", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printer_MarginLeft.Location = new System.Drawing.Point(6, 76);
            this.printer_MarginLeft.MaxLength = 65535;
            this.printer_MarginLeft.Multiline = true;
            this.printer_MarginLeft.Name = "printer_MarginLeft";
            this.printer_MarginLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.printer_MarginLeft.Size = new System.Drawing.Size(66, 29);
            this.printer_MarginLeft.TabIndex = 12;
            this.printer_MarginLeft.Text = "0";
            // 
            // printer_MarginRight
            // 
            this.printer_MarginRight.Font = new System.Drawing.Font("Vazir FD-WOL", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printer_MarginRight.Location = new System.Drawing.Point(6, 28);
            this.printer_MarginRight.MaxLength = 65535;
            this.printer_MarginRight.Multiline = true;
            this.printer_MarginRight.Name = "printer_MarginRight";
            this.printer_MarginRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.printer_MarginRight.Size = new System.Drawing.Size(66, 29);
            this.printer_MarginRight.TabIndex = 11;
            this.printer_MarginRight.Text = "0";
            // 
            // Printer_DataGrid
            // 
            this.Printer_DataGrid.AllowUserToAddRows = false;
            this.Printer_DataGrid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Printer_DataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.Printer_DataGrid.BackgroundColor = System.Drawing.Color.SeaShell;
            this.Printer_DataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Printer_DataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Printer_DataGrid.Location = new System.Drawing.Point(184, 22);
            this.Printer_DataGrid.Name = "Printer_DataGrid";
            this.Printer_DataGrid.ReadOnly = true;
            this.Printer_DataGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Printer_DataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Printer_DataGrid.Size = new System.Drawing.Size(348, 150);
            this.Printer_DataGrid.TabIndex = 0;
            this.Printer_DataGrid.SelectionChanged += new System.EventHandler(this.Printer_DataGrid_SelectionChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ScaleSetZero_Button);
            this.groupBox3.Controls.Add(this.ScaleWeghtTest_Button);
            this.groupBox3.Controls.Add(this.ScaleConnectivityTest_Button);
            this.groupBox3.Controls.Add(this.ScaleType_ComboBox);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.ScaleSerialPort_ComboBox);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Font = new System.Drawing.Font("IRANSansWeb", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupBox3.Location = new System.Drawing.Point(244, 21);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(350, 132);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "تنظیمات ترازو";
            // 
            // ScaleSetZero_Button
            // 
            this.ScaleSetZero_Button.BackColor = System.Drawing.Color.PaleVioletRed;
            this.ScaleSetZero_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ScaleSetZero_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ScaleSetZero_Button.Font = new System.Drawing.Font("Vazir", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.ScaleSetZero_Button.Location = new System.Drawing.Point(16, 94);
            this.ScaleSetZero_Button.Name = "ScaleSetZero_Button";
            this.ScaleSetZero_Button.Size = new System.Drawing.Size(101, 31);
            this.ScaleSetZero_Button.TabIndex = 12;
            this.ScaleSetZero_Button.Text = "صفر کردن";
            this.ScaleSetZero_Button.UseVisualStyleBackColor = false;
            this.ScaleSetZero_Button.Click += new System.EventHandler(this.ScaleSetZero_Button_Click);
            // 
            // ScaleWeghtTest_Button
            // 
            this.ScaleWeghtTest_Button.BackColor = System.Drawing.Color.Pink;
            this.ScaleWeghtTest_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ScaleWeghtTest_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ScaleWeghtTest_Button.Font = new System.Drawing.Font("Vazir", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.ScaleWeghtTest_Button.Location = new System.Drawing.Point(16, 53);
            this.ScaleWeghtTest_Button.Name = "ScaleWeghtTest_Button";
            this.ScaleWeghtTest_Button.Size = new System.Drawing.Size(101, 31);
            this.ScaleWeghtTest_Button.TabIndex = 11;
            this.ScaleWeghtTest_Button.Text = "تست وزن";
            this.ScaleWeghtTest_Button.UseVisualStyleBackColor = false;
            this.ScaleWeghtTest_Button.Click += new System.EventHandler(this.ScaleWeghtTest_Button_Click);
            // 
            // ScaleConnectivityTest_Button
            // 
            this.ScaleConnectivityTest_Button.BackColor = System.Drawing.Color.DarkTurquoise;
            this.ScaleConnectivityTest_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ScaleConnectivityTest_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ScaleConnectivityTest_Button.Font = new System.Drawing.Font("Vazir", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.ScaleConnectivityTest_Button.Location = new System.Drawing.Point(16, 16);
            this.ScaleConnectivityTest_Button.Name = "ScaleConnectivityTest_Button";
            this.ScaleConnectivityTest_Button.Size = new System.Drawing.Size(101, 31);
            this.ScaleConnectivityTest_Button.TabIndex = 3;
            this.ScaleConnectivityTest_Button.Text = "تست اتصال";
            this.ScaleConnectivityTest_Button.UseVisualStyleBackColor = false;
            this.ScaleConnectivityTest_Button.Click += new System.EventHandler(this.ScaleConnectivityTest_Button_Click);
            // 
            // ScaleType_ComboBox
            // 
            this.ScaleType_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScaleType_ComboBox.FormattingEnabled = true;
            this.ScaleType_ComboBox.Location = new System.Drawing.Point(159, 36);
            this.ScaleType_ComboBox.Name = "ScaleType_ComboBox";
            this.ScaleType_ComboBox.Size = new System.Drawing.Size(106, 30);
            this.ScaleType_ComboBox.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Vazir", 11.25F);
            this.label5.Location = new System.Drawing.Point(278, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 24);
            this.label5.TabIndex = 9;
            this.label5.Text = "نوع ترازو:";
            // 
            // ScaleSerialPort_ComboBox
            // 
            this.ScaleSerialPort_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScaleSerialPort_ComboBox.FormattingEnabled = true;
            this.ScaleSerialPort_ComboBox.Location = new System.Drawing.Point(156, 90);
            this.ScaleSerialPort_ComboBox.Name = "ScaleSerialPort_ComboBox";
            this.ScaleSerialPort_ComboBox.Size = new System.Drawing.Size(106, 30);
            this.ScaleSerialPort_ComboBox.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Vazir", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(268, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 24);
            this.label2.TabIndex = 7;
            this.label2.Text = "پورت ترازو:";
            // 
            // WebSocketStarter_Button
            // 
            this.WebSocketStarter_Button.BackColor = System.Drawing.Color.LightGreen;
            this.WebSocketStarter_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.WebSocketStarter_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WebSocketStarter_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WebSocketStarter_Button.Font = new System.Drawing.Font("Vazir", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WebSocketStarter_Button.Location = new System.Drawing.Point(180, 457);
            this.WebSocketStarter_Button.Name = "WebSocketStarter_Button";
            this.WebSocketStarter_Button.Size = new System.Drawing.Size(143, 31);
            this.WebSocketStarter_Button.TabIndex = 2;
            this.WebSocketStarter_Button.Text = "راه اندازی";
            this.WebSocketStarter_Button.UseVisualStyleBackColor = false;
            this.WebSocketStarter_Button.Click += new System.EventHandler(this.WebSocketStarter_Button_Click);
            // 
            // WebSocketPort_Text
            // 
            this.WebSocketPort_Text.Font = new System.Drawing.Font("Vazir FD-WOL", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WebSocketPort_Text.Location = new System.Drawing.Point(329, 456);
            this.WebSocketPort_Text.MaxLength = 65535;
            this.WebSocketPort_Text.Multiline = true;
            this.WebSocketPort_Text.Name = "WebSocketPort_Text";
            this.WebSocketPort_Text.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.WebSocketPort_Text.Size = new System.Drawing.Size(106, 29);
            this.WebSocketPort_Text.TabIndex = 1;
            this.WebSocketPort_Text.Text = "4022";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Vazir", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(441, 460);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "پورت سوکت:";
            // 
            // ScreenKeyboard_Button
            // 
            this.ScreenKeyboard_Button.BackColor = System.Drawing.Color.MediumOrchid;
            this.ScreenKeyboard_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ScreenKeyboard_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ScreenKeyboard_Button.Location = new System.Drawing.Point(105, 41);
            this.ScreenKeyboard_Button.Name = "ScreenKeyboard_Button";
            this.ScreenKeyboard_Button.Size = new System.Drawing.Size(75, 31);
            this.ScreenKeyboard_Button.TabIndex = 1;
            this.ScreenKeyboard_Button.Text = "صفحه کلید";
            this.ScreenKeyboard_Button.UseVisualStyleBackColor = false;
            this.ScreenKeyboard_Button.Click += new System.EventHandler(this.ScreenKeyboard_Button_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Calculator_Button);
            this.groupBox2.Controls.Add(this.ScreenKeyboard_Button);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(186, 493);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ابزار";
            // 
            // Calculator_Button
            // 
            this.Calculator_Button.BackColor = System.Drawing.Color.MediumOrchid;
            this.Calculator_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Calculator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Calculator_Button.Location = new System.Drawing.Point(9, 41);
            this.Calculator_Button.Name = "Calculator_Button";
            this.Calculator_Button.Size = new System.Drawing.Size(90, 31);
            this.Calculator_Button.TabIndex = 2;
            this.Calculator_Button.Text = "ماشین حساب";
            this.Calculator_Button.UseVisualStyleBackColor = false;
            this.Calculator_Button.Click += new System.EventHandler(this.Calculator_Button_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(810, 517);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "راهکار های یکپارچه مالی ابرآیرون";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Printer_DataGrid)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer fields are filled only by InitializeComponent, so any use before the
        /// constructor has called it sees null.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox WebSocketPort_Text;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button WebSocketStarter_Button;
        private System.Windows.Forms.Button ScreenKeyboard_Button;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button Calculator_Button;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox ScaleType_ComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox ScaleSerialPort_ComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ScaleWeghtTest_Button;
        private System.Windows.Forms.Button ScaleConnectivityTest_Button;
        private System.Windows.Forms.Button ScaleSetZero_Button;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Its SelectionChanged handler reads CurrentRow, so it relies on a row being current
        /// whenever the selection changes.
        /// </summary>
        private System.Windows.Forms.DataGridView Printer_DataGrid;
        private System.Windows.Forms.Button PrintTest_Button;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox PosBaudrate_ComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox PosSerialPort_comboBox;
        private System.Windows.Forms.TextBox printer_MarginRight;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox printer_MarginLeft;
    }
}
