namespace GW_249xM_Utility
{
    partial class Form_Main
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.importCSVFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCSVFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog_CSV = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_CSV = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.radioButton_2492 = new System.Windows.Forms.RadioButton();
            this.radioButton_2493 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TBox_IP1 = new System.Windows.Forms.TextBox();
            this.TBox_IP2 = new System.Windows.Forms.TextBox();
            this.TBox_IP3 = new System.Windows.Forms.TextBox();
            this.TBox_IP4 = new System.Windows.Forms.TextBox();
            this.TBox_Mask1 = new System.Windows.Forms.TextBox();
            this.TBox_Mask2 = new System.Windows.Forms.TextBox();
            this.TBox_Mask3 = new System.Windows.Forms.TextBox();
            this.TBox_Mask4 = new System.Windows.Forms.TextBox();
            this.TBox_Gateway1 = new System.Windows.Forms.TextBox();
            this.TBox_Gateway2 = new System.Windows.Forms.TextBox();
            this.TBox_Gateway3 = new System.Windows.Forms.TextBox();
            this.TBox_Gateway4 = new System.Windows.Forms.TextBox();
            this.panel_SerialPort = new System.Windows.Forms.Panel();
            this.label_SerialPort = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.CBox_BaudRate = new System.Windows.Forms.ComboBox();
            this.CBox_DataBit = new System.Windows.Forms.ComboBox();
            this.CBox_Parity = new System.Windows.Forms.ComboBox();
            this.CBox_StopBit = new System.Windows.Forms.ComboBox();
            this.panel_Modbus = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.TBox_ModbusTimeout = new System.Windows.Forms.TextBox();
            this.Label_TimeoutError = new System.Windows.Forms.Label();
            this.label_ModbusRetry = new System.Windows.Forms.Label();
            this.CBox_ModbusRetry = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TBox_PollingInterval = new System.Windows.Forms.TextBox();
            this.Label_PollError = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.TBox_BACnetID = new System.Windows.Forms.TextBox();
            this.DataGridView_ModbusDevices = new System.Windows.Forms.DataGridView();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ModbusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ModbusIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_0X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_1X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_3X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_4X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn10 = new System.Windows.Forms.DataGridViewImageColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.CBox_NewObjectType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TBox_NewObjectCount = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.CBox_NewMBRegister = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.CBox_NewObjectFormat = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TBox_NewMBStartAddress = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TBox_NewMBEndAddress = new System.Windows.Forms.TextBox();
            this.BTN_CreateNewObject = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.DataGridView_BACnetAI = new System.Windows.Forms.DataGridView();
            this.DataGridView_BACnetAO = new System.Windows.Forms.DataGridView();
            this.DataGridView_BACnetAV = new System.Windows.Forms.DataGridView();
            this.DataGridView_BACnetBI = new System.Windows.Forms.DataGridView();
            this.DataGridView_BACnetBO = new System.Windows.Forms.DataGridView();
            this.DataGridView_BACnetBV = new System.Windows.Forms.DataGridView();
            this.DataGridView_BACnetMI = new System.Windows.Forms.DataGridView();
            this.DataGridView_BACnetMO = new System.Windows.Forms.DataGridView();
            this.DataGridView_BACnetMV = new System.Windows.Forms.DataGridView();
            this.Column_ObjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ObjectIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MBRegister = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_MBAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Format = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_Range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Delete = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn7 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn8 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn9 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn10 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn11 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn12 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn13 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn14 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn15 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn16 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn8 = new System.Windows.Forms.DataGridViewImageColumn();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importCSVFileToolStripMenuItem,
            this.exportCSVFileToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.importCSVFileToolStripMenuItem.Name = "importCSVFileToolStripMenuItem";
            this.importCSVFileToolStripMenuItem.Text = "Import CSV File";
            this.importCSVFileToolStripMenuItem.Click += new System.EventHandler(this.importCSVFileToolStripMenuItem_Click);
            this.exportCSVFileToolStripMenuItem.Name = "exportCSVFileToolStripMenuItem";
            this.exportCSVFileToolStripMenuItem.Text = "Export CSV File";
            this.exportCSVFileToolStripMenuItem.Click += new System.EventHandler(this.exportCSVFileToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Settings";
            this.tabPage1.Controls.Add(this.radioButton_2492);
            this.tabPage1.Controls.Add(this.radioButton_2493);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.panel_SerialPort);
            this.tabPage1.Controls.Add(this.panel_Modbus);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Modbus Devices";
            this.tabPage4.Controls.Add(this.DataGridView_ModbusDevices);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "BACnet Objects";
            this.tabPage2.Controls.Add(this.tabControl2);
            this.tabPage2.Controls.Add(this.groupBox1);
            // 
            // radioButton_2492, radioButton_2493
            // 
            this.radioButton_2492.AutoSize = true;
            this.radioButton_2492.Checked = true;
            this.radioButton_2492.Location = new System.Drawing.Point(20, 12);
            this.radioButton_2492.Name = "radioButton_2492";
            this.radioButton_2492.Text = "GW-2492M";
            this.radioButton_2492.CheckedChanged += new System.EventHandler(this.radioButton_2493_CheckedChanged);
            this.radioButton_2493.AutoSize = true;
            this.radioButton_2493.Location = new System.Drawing.Point(160, 12);
            this.radioButton_2493.Name = "radioButton_2493";
            this.radioButton_2493.Text = "GW-2493M";
            this.radioButton_2493.CheckedChanged += new System.EventHandler(this.radioButton_2493_CheckedChanged);
            // 
            // panel1: IP, Mask and Gateway, one box per octet
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(15, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 110);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label1, this.TBox_IP1, this.TBox_IP2, this.TBox_IP3, this.TBox_IP4,
            this.label3, this.TBox_Mask1, this.TBox_Mask2, this.TBox_Mask3, this.TBox_Mask4,
            this.label4, this.TBox_Gateway1, this.TBox_Gateway2, this.TBox_Gateway3, this.TBox_Gateway4});
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Text = "IP";
            this.label3.Location = new System.Drawing.Point(10, 45);
            this.label3.Name = "label3";
            this.label3.Text = "Mask";
            this.label4.Location = new System.Drawing.Point(10, 77);
            this.label4.Name = "label4";
            this.label4.Text = "Gateway";
            System.Windows.Forms.TextBox[] octetBoxes = new System.Windows.Forms.TextBox[] {
            this.TBox_IP1, this.TBox_IP2, this.TBox_IP3, this.TBox_IP4,
            this.TBox_Mask1, this.TBox_Mask2, this.TBox_Mask3, this.TBox_Mask4,
            this.TBox_Gateway1, this.TBox_Gateway2, this.TBox_Gateway3, this.TBox_Gateway4};
            string[] octetNames = new string[] {
            "TBox_IP1", "TBox_IP2", "TBox_IP3", "TBox_IP4",
            "TBox_Mask1", "TBox_Mask2", "TBox_Mask3", "TBox_Mask4",
            "TBox_Gateway1", "TBox_Gateway2", "TBox_Gateway3", "TBox_Gateway4"};
            string[] octetDefaults = new string[] { "192", "168", "0", "100", "255", "255", "255", "0", "192", "168", "0", "1" };
            for (int n = 0; n < octetBoxes.Length; n++)
            {
                octetBoxes[n].Location = new System.Drawing.Point(110 + (n % 4) * 55, 10 + (n / 4) * 32);
                octetBoxes[n].Name = octetNames[n];
                octetBoxes[n].Size = new System.Drawing.Size(45, 20);
                octetBoxes[n].Text = octetDefaults[n];
                octetBoxes[n].TextChanged += new System.EventHandler(this.TBox_IP1_TextChanged);
            }
            // 
            // panel_SerialPort
            // 
            this.panel_SerialPort.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.panel_SerialPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_SerialPort.Location = new System.Drawing.Point(15, 165);
            this.panel_SerialPort.Name = "panel_SerialPort";
            this.panel_SerialPort.Size = new System.Drawing.Size(560, 70);
            this.panel_SerialPort.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label_SerialPort, this.label6, this.CBox_BaudRate, this.label7, this.CBox_DataBit,
            this.label8, this.CBox_Parity, this.label9, this.CBox_StopBit});
            this.label_SerialPort.BackColor = System.Drawing.Color.PowderBlue;
            this.label_SerialPort.Location = new System.Drawing.Point(10, 8);
            this.label_SerialPort.Name = "label_SerialPort";
            this.label_SerialPort.Text = "Serial Port";
            this.label6.Location = new System.Drawing.Point(10, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.Text = "Baud Rate";
            this.CBox_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_BaudRate.Items.AddRange(new object[] { "115200", "57600", "38400", "19200", "9600", "4800", "2400", "1200" });
            this.CBox_BaudRate.Location = new System.Drawing.Point(80, 36);
            this.CBox_BaudRate.Name = "CBox_BaudRate";
            this.CBox_BaudRate.Size = new System.Drawing.Size(80, 21);
            this.label7.Location = new System.Drawing.Point(175, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 20);
            this.label7.Text = "Data Bit";
            this.CBox_DataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_DataBit.Items.AddRange(new object[] { "8", "7" });
            this.CBox_DataBit.Location = new System.Drawing.Point(235, 36);
            this.CBox_DataBit.Name = "CBox_DataBit";
            this.CBox_DataBit.Size = new System.Drawing.Size(50, 21);
            this.label8.Location = new System.Drawing.Point(300, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 20);
            this.label8.Text = "Parity";
            this.CBox_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_Parity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            this.CBox_Parity.Location = new System.Drawing.Point(350, 36);
            this.CBox_Parity.Name = "CBox_Parity";
            this.CBox_Parity.Size = new System.Drawing.Size(65, 21);
            this.label9.Location = new System.Drawing.Point(430, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 20);
            this.label9.Text = "Stop Bit";
            this.CBox_StopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_StopBit.Items.AddRange(new object[] { "1", "2" });
            this.CBox_StopBit.Location = new System.Drawing.Point(490, 36);
            this.CBox_StopBit.Name = "CBox_StopBit";
            this.CBox_StopBit.Size = new System.Drawing.Size(50, 21);
            // 
            // panel_Modbus
            // 
            this.panel_Modbus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Modbus.Location = new System.Drawing.Point(15, 245);
            this.panel_Modbus.Name = "panel_Modbus";
            this.panel_Modbus.Size = new System.Drawing.Size(600, 80);
            this.panel_Modbus.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label10, this.TBox_ModbusTimeout, this.Label_TimeoutError, this.label_ModbusRetry, this.CBox_ModbusRetry,
            this.label12, this.TBox_PollingInterval, this.Label_PollError});
            this.label10.Location = new System.Drawing.Point(10, 16);
            this.label10.Name = "label10";
            this.label10.Text = "Timeout (ms)";
            this.TBox_ModbusTimeout.Location = new System.Drawing.Point(130, 12);
            this.TBox_ModbusTimeout.Name = "TBox_ModbusTimeout";
            this.TBox_ModbusTimeout.Size = new System.Drawing.Size(60, 20);
            this.TBox_ModbusTimeout.Text = "1000";
            this.TBox_ModbusTimeout.TextChanged += new System.EventHandler(this.TBox_ModbusTimeout_TextChanged);
            this.Label_TimeoutError.ForeColor = System.Drawing.Color.Red;
            this.Label_TimeoutError.Location = new System.Drawing.Point(200, 16);
            this.Label_TimeoutError.Name = "Label_TimeoutError";
            this.Label_TimeoutError.Size = new System.Drawing.Size(250, 20);
            this.Label_TimeoutError.Text = "The timeout must be 100 ms or more.";
            this.Label_TimeoutError.Visible = false;
            this.label_ModbusRetry.Location = new System.Drawing.Point(259, 16);
            this.label_ModbusRetry.Name = "label_ModbusRetry";
            this.label_ModbusRetry.Size = new System.Drawing.Size(40, 20);
            this.label_ModbusRetry.Text = "Retry";
            this.CBox_ModbusRetry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_ModbusRetry.Items.AddRange(new object[] { "0", "1", "2" });
            this.CBox_ModbusRetry.Location = new System.Drawing.Point(305, 12);
            this.CBox_ModbusRetry.Name = "CBox_ModbusRetry";
            this.CBox_ModbusRetry.Size = new System.Drawing.Size(50, 21);
            this.label12.Location = new System.Drawing.Point(10, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 20);
            this.label12.Text = "Polling Interval (ms)";
            this.TBox_PollingInterval.Location = new System.Drawing.Point(130, 44);
            this.TBox_PollingInterval.Name = "TBox_PollingInterval";
            this.TBox_PollingInterval.Size = new System.Drawing.Size(60, 20);
            this.TBox_PollingInterval.Text = "1000";
            this.TBox_PollingInterval.TextChanged += new System.EventHandler(this.TBox_ModbusTimeout_TextChanged);
            this.Label_PollError.ForeColor = System.Drawing.Color.Red;
            this.Label_PollError.Location = new System.Drawing.Point(200, 48);
            this.Label_PollError.Name = "Label_PollError";
            this.Label_PollError.Size = new System.Drawing.Size(250, 20);
            this.Label_PollError.Text = "The polling interval must be 100 ms or more.";
            this.Label_PollError.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(15, 335);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 40);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.TBox_BACnetID);
            this.label18.Location = new System.Drawing.Point(10, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(115, 20);
            this.label18.Text = "BACnet Device ID";
            this.TBox_BACnetID.Location = new System.Drawing.Point(130, 8);
            this.TBox_BACnetID.Name = "TBox_BACnetID";
            this.TBox_BACnetID.Size = new System.Drawing.Size(100, 20);
            this.TBox_BACnetID.Text = "1";
            // 
            // DataGridView_ModbusDevices
            // 
            this.DataGridView_ModbusDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Name,
            this.Column_ModbusID,
            this.Column_ModbusIP,
            this.Column_0X,
            this.Column_1X,
            this.Column_3X,
            this.Column_4X,
            this.dataGridViewImageColumn10});
            this.DataGridView_ModbusDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView_ModbusDevices.Name = "DataGridView_ModbusDevices";
            this.DataGridView_ModbusDevices.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridView_ModbusDevices_RowsAdded);
            this.DataGridView_ModbusDevices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_ModbusDevices_CellClick);
            this.Column_Name.HeaderText = "Module Name";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_ModbusID.HeaderText = "Modbus ID";
            this.Column_ModbusID.Name = "Column_ModbusID";
            this.Column_ModbusID.ReadOnly = true;
            this.Column_ModbusIP.HeaderText = "Module IP";
            this.Column_ModbusIP.Name = "Column_ModbusIP";
            this.Column_ModbusIP.ReadOnly = true;
            this.Column_ModbusIP.Visible = false;
            this.Column_0X.HeaderText = "Coil Output(0X)";
            this.Column_0X.Name = "Column_0X";
            this.Column_0X.ReadOnly = true;
            this.Column_1X.HeaderText = "Input Status(1X)";
            this.Column_1X.Name = "Column_1X";
            this.Column_1X.ReadOnly = true;
            this.Column_3X.HeaderText = "Input Register(3X)";
            this.Column_3X.Name = "Column_3X";
            this.Column_3X.ReadOnly = true;
            this.Column_4X.HeaderText = "Holding Register(4X)";
            this.Column_4X.Name = "Column_4X";
            this.Column_4X.ReadOnly = true;
            this.dataGridViewImageColumn10.HeaderText = "";
            this.dataGridViewImageColumn10.Name = "dataGridViewImageColumn10";
            this.dataGridViewImageColumn10.Width = 35;
            // 
            // groupBox1: batch creation of BACnet objects
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(880, 75);
            this.groupBox1.Text = "New BACnet Objects";
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label11, this.CBox_NewObjectType, this.label16, this.TBox_NewObjectCount,
            this.label14, this.CBox_NewMBRegister, this.label15, this.CBox_NewObjectFormat,
            this.label5, this.TBox_NewMBStartAddress, this.label17, this.TBox_NewMBEndAddress, this.BTN_CreateNewObject});
            this.label11.Location = new System.Drawing.Point(10, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 15);
            this.label11.Text = "Object Type";
            this.CBox_NewObjectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_NewObjectType.Items.AddRange(new object[] { "AI", "AO", "AV", "BI", "BO", "BV", "MI", "MO", "MV" });
            this.CBox_NewObjectType.Location = new System.Drawing.Point(10, 40);
            this.CBox_NewObjectType.Name = "CBox_NewObjectType";
            this.CBox_NewObjectType.Size = new System.Drawing.Size(70, 21);
            this.label16.Location = new System.Drawing.Point(95, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 15);
            this.label16.Text = "Count";
            this.TBox_NewObjectCount.Location = new System.Drawing.Point(95, 40);
            this.TBox_NewObjectCount.Name = "TBox_NewObjectCount";
            this.TBox_NewObjectCount.Size = new System.Drawing.Size(60, 20);
            this.TBox_NewObjectCount.Text = "1";
            this.TBox_NewObjectCount.TextChanged += new System.EventHandler(this.TBox_MBStartAddress_TextChanged);
            this.label14.Location = new System.Drawing.Point(170, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 15);
            this.label14.Text = "MB. Register";
            this.CBox_NewMBRegister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_NewMBRegister.Items.AddRange(new object[] { "Coil Output(0X)", "Input Status(1X)", "Holding Register(4X)", "Input Register(3X)" });
            this.CBox_NewMBRegister.Location = new System.Drawing.Point(170, 40);
            this.CBox_NewMBRegister.Name = "CBox_NewMBRegister";
            this.CBox_NewMBRegister.Size = new System.Drawing.Size(150, 21);
            this.label15.Location = new System.Drawing.Point(335, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 15);
            this.label15.Text = "Format";
            this.CBox_NewObjectFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_NewObjectFormat.Items.AddRange(new object[] { "Bool", "Uint16", "Int16", "Uint32", "Int32", "Float" });
            this.CBox_NewObjectFormat.Location = new System.Drawing.Point(335, 40);
            this.CBox_NewObjectFormat.Name = "CBox_NewObjectFormat";
            this.CBox_NewObjectFormat.Size = new System.Drawing.Size(80, 21);
            this.CBox_NewObjectFormat.SelectedIndexChanged += new System.EventHandler(this.CBox_NewObjectFormat_SelectedIndexChanged);
            this.label5.Location = new System.Drawing.Point(430, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 15);
            this.label5.Text = "MB. Start Address";
            this.TBox_NewMBStartAddress.Location = new System.Drawing.Point(430, 40);
            this.TBox_NewMBStartAddress.Name = "TBox_NewMBStartAddress";
            this.TBox_NewMBStartAddress.Size = new System.Drawing.Size(110, 20);
            this.TBox_NewMBStartAddress.Text = "0";
            this.TBox_NewMBStartAddress.TextChanged += new System.EventHandler(this.TBox_MBStartAddress_TextChanged);
            this.label17.Location = new System.Drawing.Point(555, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 15);
            this.label17.Text = "MB. End Address";
            this.TBox_NewMBEndAddress.Location = new System.Drawing.Point(555, 40);
            this.TBox_NewMBEndAddress.Name = "TBox_NewMBEndAddress";
            this.TBox_NewMBEndAddress.ReadOnly = true;
            this.TBox_NewMBEndAddress.Size = new System.Drawing.Size(120, 20);
            this.BTN_CreateNewObject.Location = new System.Drawing.Point(690, 36);
            this.BTN_CreateNewObject.Name = "BTN_CreateNewObject";
            this.BTN_CreateNewObject.Size = new System.Drawing.Size(90, 27);
            this.BTN_CreateNewObject.Text = "Create";
            this.BTN_CreateNewObject.Click += new System.EventHandler(this.BTN_CreateNewObject_Click);
            // 
            // tabControl2: one page and one grid per object type, in the order AI ... MV
            // 
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl2_DrawItem);
            string[] objectTypes = new string[] { "AI", "AO", "AV", "BI", "BO", "BV", "MI", "MO", "MV" };
            System.Windows.Forms.TabPage[] objectPages = new System.Windows.Forms.TabPage[] {
            this.tabPage3, this.tabPage5, this.tabPage6, this.tabPage7, this.tabPage8,
            this.tabPage9, this.tabPage10, this.tabPage11, this.tabPage12};
            System.Windows.Forms.DataGridView[] objectGrids = new System.Windows.Forms.DataGridView[] {
            this.DataGridView_BACnetAI, this.DataGridView_BACnetAO, this.DataGridView_BACnetAV,
            this.DataGridView_BACnetBI, this.DataGridView_BACnetBO, this.DataGridView_BACnetBV,
            this.DataGridView_BACnetMI, this.DataGridView_BACnetMO, this.DataGridView_BACnetMV};
            System.Windows.Forms.DataGridViewColumn[][] objectColumns = new System.Windows.Forms.DataGridViewColumn[][] {
            new System.Windows.Forms.DataGridViewColumn[] { this.Column_ObjectType, this.Column_ObjectIndex, this.Column_MBRegister, this.Column_MBAddress, this.Column_Format, this.Column_Range, this.Column_Delete },
            new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewComboBoxColumn1, this.dataGridViewTextBoxColumn3, this.dataGridViewComboBoxColumn2, this.dataGridViewTextBoxColumn4, this.dataGridViewImageColumn1 },
            new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn6, this.dataGridViewComboBoxColumn3, this.dataGridViewTextBoxColumn7, this.dataGridViewComboBoxColumn4, this.dataGridViewTextBoxColumn8, this.dataGridViewImageColumn2 },
            new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn9, this.dataGridViewTextBoxColumn10, this.dataGridViewComboBoxColumn5, this.dataGridViewTextBoxColumn11, this.dataGridViewComboBoxColumn6, this.dataGridViewTextBoxColumn12, this.dataGridViewImageColumn3 },
            new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn13, this.dataGridViewTextBoxColumn14, this.dataGridViewComboBoxColumn7, this.dataGridViewTextBoxColumn15, this.dataGridViewComboBoxColumn8, this.dataGridViewTextBoxColumn16, this.dataGridViewImageColumn4 },
            new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn17, this.dataGridViewTextBoxColumn18, this.dataGridViewComboBoxColumn9, this.dataGridViewTextBoxColumn19, this.dataGridViewComboBoxColumn10, this.dataGridViewTextBoxColumn20, this.dataGridViewImageColumn5 },
            new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn21, this.dataGridViewTextBoxColumn22, this.dataGridViewComboBoxColumn11, this.dataGridViewTextBoxColumn23, this.dataGridViewComboBoxColumn12, this.dataGridViewTextBoxColumn24, this.dataGridViewImageColumn6 },
            new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn25, this.dataGridViewTextBoxColumn26, this.dataGridViewComboBoxColumn13, this.dataGridViewTextBoxColumn27, this.dataGridViewComboBoxColumn14, this.dataGridViewTextBoxColumn28, this.dataGridViewImageColumn7 },
            new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn29, this.dataGridViewTextBoxColumn30, this.dataGridViewComboBoxColumn15, this.dataGridViewTextBoxColumn31, this.dataGridViewComboBoxColumn16, this.dataGridViewTextBoxColumn32, this.dataGridViewImageColumn8 }};
            string[] objectHeaders = new string[] { "Object Type", "Object Index", "MB. Register", "MB. Address", "Format", "Range", "" };
            for (int n = 0; n < objectGrids.Length; n++)
            {
                // Columns 0, 1 and 5 are filled by the code; 2 and 4 are combo boxes with the
                // same items as CBox_NewMBRegister and CBox_NewObjectFormat.
                for (int c = 0; c < objectHeaders.Length; c++)
                {
                    objectColumns[n][c].HeaderText = objectHeaders[c];
                }
                objectColumns[n][0].ReadOnly = true;
                objectColumns[n][1].ReadOnly = true;
                objectColumns[n][5].ReadOnly = true;
                objectColumns[n][5].Width = 240;
                objectColumns[n][6].Width = 35;
                ((System.Windows.Forms.DataGridViewComboBoxColumn)objectColumns[n][2]).Items.AddRange(new object[] { "Coil Output(0X)", "Input Status(1X)", "Holding Register(4X)", "Input Register(3X)" });
                ((System.Windows.Forms.DataGridViewComboBoxColumn)objectColumns[n][2]).Width = 180;
                ((System.Windows.Forms.DataGridViewComboBoxColumn)objectColumns[n][4]).Items.AddRange(new object[] { "Bool", "Uint16", "Int16", "Uint32", "Int32", "Float" });
                objectGrids[n].Columns.AddRange(objectColumns[n]);
                objectGrids[n].Dock = System.Windows.Forms.DockStyle.Fill;
                objectGrids[n].Name = "DataGridView_BACnet" + objectTypes[n];
                objectGrids[n].CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_BACnetAI_CellFormatting);
                objectGrids[n].RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridView_BACnetAI_RowsAdded);
                // Mono commits a row typed into the entry row without RowsAdded; it raises
                // UserAddedRow as the next entry row is entered, so that hands on to the same handler.
                objectGrids[n].UserAddedRow += (sender, e) => this.DataGridView_BACnetAI_RowsAdded(sender, null);
                objectGrids[n].CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_BACnetAI_CellContentClick);
                objectGrids[n].CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_BACnetAI_CellValueChanged);
                objectPages[n].Controls.Add(objectGrids[n]);
                objectPages[n].Text = objectTypes[n];
                this.tabControl2.Controls.Add(objectPages[n]);
            }
            // 
            // Form_Main
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_Main";
            this.Text = "GW-249xM Utility";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
