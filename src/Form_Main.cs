/*
 * Sets up the main configuration window: it builds the form's controls, gives it the program's own
 * icon, styles the BACnet and Modbus grids, picks the first entry in every option combo box, and
 * allocates the Modbus device and BACnet object tables. The constructor calls InitDataGridView
 * only after InitializeComponent, because the grid fields it styles are created there.
 * InitDataGridView also gathers the nine BACnet grids into AllBACnetDataGridViews, so they can be
 * handled as one array. The public tables and count fields start empty, with both counts at zero.
 */
using System.Windows.Forms;
using System.Drawing;
using GW_249xM_Utility.Properties;

namespace GW_249xM_Utility
{
    public partial class Form_Main : Form
    {
        public const int CSV_VERSION = 200;
        /// <summary>
        /// Capacity of AllModbusDevices; the constructor allocates exactly this many slots, so
        /// valid device indexes run from 0 to 255.
        /// </summary>
        public const int MAX_MODBUS_DEVICE_COUNT = 256;
        public const int MAX_MBDEVICE_COMMAND_COUNT = 256;
        /// <summary>
        /// Capacity of AllBACnetObject; the constructor allocates this many slots, so valid object
        /// indexes run from 0 to 2999.
        /// </summary>
        public const int MAX_BACNET_OBJECT_COUNT = 3000;

        #region Structures

        /// <summary>
        /// Number of leading slots in AllModbusDevices that hold real devices. It starts at zero,
        /// and must stay between 0 and MAX_MODBUS_DEVICE_COUNT for indexing to stay in range.
        /// </summary>
        public int ModbusTotalDeviceCount = 0;

        /// <summary>
        /// Fixed-size Modbus device table, assigned in the constructor. It stays null until then.
        /// </summary>
        public MBDeviceInfo[] AllModbusDevices;

        /// <summary>
        /// Number of leading slots in AllBACnetObject that hold real objects. It starts at zero and
        /// is bounded by MAX_BACNET_OBJECT_COUNT.
        /// </summary>
        public int AllBACnetObjectCount = 0;
        public BACnetObjectInfo[] AllBACnetObject;

        /// <summary>
        /// The nine BACnet object grids, in the fixed order AI, AO, AV, BI, BO, BV, MI, MO, MV.
        /// InitDataGridView fills this array, so it is null before that call.
        /// </summary>
        private DataGridView[] AllBACnetDataGridViews;

        #endregion Structures


        #region Controls

        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage4;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem importCSVFileToolStripMenuItem;
        private ToolStripMenuItem exportCSVFileToolStripMenuItem;
        private Label label1;
        private TextBox TBox_IP1;
        private Label label2;
        private TextBox TBox_Gateway4;
        private TextBox TBox_Gateway3;
        private TextBox TBox_Gateway2;
        private TextBox TBox_Gateway1;
        private Label label4;
        private TextBox TBox_Mask4;
        private TextBox TBox_Mask3;
        private TextBox TBox_Mask2;
        private TextBox TBox_Mask1;
        private Label label3;
        private TextBox TBox_IP4;
        private TextBox TBox_IP3;
        private TextBox TBox_IP2;
        private Panel panel1;
        private OpenFileDialog openFileDialog_CSV;
        private RadioButton radioButton_2493;
        private RadioButton radioButton_2492;
        private Panel panel_SerialPort;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label_SerialPort;
        private ComboBox CBox_StopBit;
        private Label label9;
        private ComboBox CBox_Parity;
        private ComboBox CBox_DataBit;
        private ComboBox CBox_BaudRate;
        private Panel panel_Modbus;
        private TextBox TBox_ModbusTimeout;
        private Label label10;
        private Label label12;
        private Label label13;
        private TextBox TBox_PollingInterval;
        private TabControl tabControl2;
        private TabPage tabPage3;
        private TabPage tabPage5;
        private DataGridView DataGridView_BACnetAI;
        private TabPage tabPage6;
        private DataGridView DataGridView_BACnetAO;
        private DataGridView DataGridView_BACnetAV;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private TabPage tabPage10;
        private TabPage tabPage11;
        private TabPage tabPage12;
        private DataGridView DataGridView_BACnetBI;
        private DataGridView DataGridView_BACnetBO;
        private DataGridView DataGridView_BACnetBV;
        private DataGridView DataGridView_BACnetMI;
        private DataGridView DataGridView_BACnetMO;
        private DataGridView DataGridView_BACnetMV;
        private Label label15;
        private ComboBox CBox_NewObjectFormat;
        private ComboBox CBox_NewMBRegister;
        private Label label14;
        private Label label11;
        private ComboBox CBox_NewObjectType;
        private TextBox TBox_NewMBStartAddress;
        private GroupBox groupBox1;
        private Button BTN_CreateNewObject;
        private TextBox TBox_NewObjectCount;
        private Label label16;
        private Label label5;
        private TextBox TBox_NewMBEndAddress;
        private Label label17;
        private DataGridViewTextBoxColumn Column_ObjectType;
        private DataGridViewTextBoxColumn Column_ObjectIndex;
        private DataGridViewComboBoxColumn Column_MBRegister;
        private DataGridViewTextBoxColumn Column_MBAddress;
        private DataGridViewComboBoxColumn Column_Format;
        private DataGridViewTextBoxColumn Column_Range;
        private DataGridViewImageColumn Column_Delete;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewImageColumn dataGridViewImageColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewImageColumn dataGridViewImageColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewImageColumn dataGridViewImageColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewImageColumn dataGridViewImageColumn8;
        private SaveFileDialog saveFileDialog_CSV;
        private Label Label_PollError;
        private Label Label_TimeoutError;
        private Panel panel2;
        private TextBox TBox_BACnetID;
        private Label label19;
        private Label label18;
        private PictureBox pictureBox1;
        private DataGridViewImageColumn dataGridViewImageColumn9;
        private DataGridView DataGridView_ModbusDevices;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_ModbusID;
        private DataGridViewTextBoxColumn Column_ModbusIP;
        private DataGridViewTextBoxColumn Column_0X;
        private DataGridViewTextBoxColumn Column_1X;
        private DataGridViewTextBoxColumn Column_3X;
        private DataGridViewTextBoxColumn Column_4X;
        private DataGridViewImageColumn dataGridViewImageColumn10;
        private Label label_ModbusRetry;
        private ComboBox CBox_ModbusRetry;

        #endregion Controls


        #region Form Main

        /// <summary>
        /// Construction order matters. The designer controls must exist before the grids are styled
        /// and the combo boxes are set, and the data tables are assigned last.
        /// </summary>
        public Form_Main()
        {
            this.InitializeComponent();

            // Uses the icon embedded in the running program's own file, so the window icon matches
            // the executable without a separate icon resource.
            this.Icon = Icon.ExtractAssociatedIcon(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // Must follow InitializeComponent, because it reads the grid controls, their columns
            // and their first rows, which the designer code creates.
            InitDataGridView();

            // Setting SelectedIndex to 0 requires each combo box to already hold at least one
            // item. An empty list would make this assignment throw, so these lines rely on the
            // designer having filled the items.
            CBox_NewObjectType.SelectedIndex = 0;
            CBox_NewObjectFormat.SelectedIndex = 0;
            CBox_NewMBRegister.SelectedIndex = 0;
            CBox_BaudRate.SelectedIndex = 0;
            CBox_DataBit.SelectedIndex = 0;
            CBox_Parity.SelectedIndex = 0;
            CBox_StopBit.SelectedIndex = 0;
            CBox_ModbusRetry.SelectedIndex = 0;

            // Both tables are allocated once at full capacity and never resized. Free slots hold
            // null until an entry is created. The count fields, not the array length, mark how
            // many entries are valid.
            AllModbusDevices = new MBDeviceInfo[MAX_MODBUS_DEVICE_COUNT];

            AllBACnetObject = new BACnetObjectInfo[MAX_BACNET_OBJECT_COUNT];
        }

        // set style of DataGridViews in Form
        private void InitDataGridView()
        {
            // Create an array of DataGridView controls.
            AllBACnetDataGridViews = new DataGridView[]
            {
            DataGridView_BACnetAI,
            DataGridView_BACnetAO,
            DataGridView_BACnetAV,
            DataGridView_BACnetBI,
            DataGridView_BACnetBO,
            DataGridView_BACnetBV,
            DataGridView_BACnetMI,
            DataGridView_BACnetMO,
            DataGridView_BACnetMV 
            };

            int i;

            // A single style object, started from a copy of the Modbus grid's default style, is
            // adjusted and then assigned as the default cell style of every BACnet grid and, after
            // the loop, of the Modbus grid too.
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle(DataGridView_ModbusDevices.DefaultCellStyle);
            // One bold 11-point Calibri font is shared by the header and cell styles of all ten
            // grids.
            Font f = new Font("Calibri", 11f, FontStyle.Bold);

            // Each of the nine grids gets the same look. The loop assumes every grid has at least
            // seven columns and a row at index 0; if any is missing, the indexing below throws.
            for (i = 0; i < AllBACnetDataGridViews.Length; i++) {

                // Set RowHeadersVisible to false to hide the row headers.
                AllBACnetDataGridViews[i].RowHeadersVisible = false;

                // Turning off header visual styles is what lets the custom header colours set
                // below show. With visual styles on, the system theme draws the headers and
                // ignores BackColor.
                AllBACnetDataGridViews[i].EnableHeadersVisualStyles = false;

                AllBACnetDataGridViews[i].ColumnHeadersDefaultCellStyle.Font = f;

                // Only header columns 0 to 5 are centred here. Column 6, the delete icon column,
                // keeps its designer alignment.
                AllBACnetDataGridViews[i].Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                AllBACnetDataGridViews[i].Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                AllBACnetDataGridViews[i].Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                AllBACnetDataGridViews[i].Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                AllBACnetDataGridViews[i].Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                AllBACnetDataGridViews[i].Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                AllBACnetDataGridViews[i].ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
                // BACnet grids use light goldenrod headers, while the Modbus grid below uses dark
                // gray, so the two kinds of table look different.
                AllBACnetDataGridViews[i].ColumnHeadersDefaultCellStyle.BackColor = Color.LightGoldenrodYellow;
                AllBACnetDataGridViews[i].RowHeadersDefaultCellStyle.BackColor = Color.LightGoldenrodYellow;

                // These values are set again on every pass and once more for the Modbus grid.
                // Because the same object is used each time, every grid ends up with the same font
                // and centred alignment.
                cellStyle.Font = f;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                AllBACnetDataGridViews[i].DefaultCellStyle = cellStyle;

                // Places the delete image in the seventh cell of the first row, so the row present
                // at start-up shows the delete icon. Other rows are not touched here.
                AllBACnetDataGridViews[i].Rows[0].Cells[6].Value = Resources.delete;       // Icon delete

            }

            // The Modbus grid gets the same treatment as the BACnet grids, but with seven centred
            // header columns (0 to 6) instead of six, and with a gray header colour.
            DataGridView_ModbusDevices.RowHeadersVisible = false;
            DataGridView_ModbusDevices.EnableHeadersVisualStyles = false;
            DataGridView_ModbusDevices.ColumnHeadersDefaultCellStyle.Font = f;
            DataGridView_ModbusDevices.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusDevices.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusDevices.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusDevices.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusDevices.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusDevices.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusDevices.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusDevices.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            DataGridView_ModbusDevices.ColumnHeadersDefaultCellStyle.BackColor = Color.DarkGray;
            DataGridView_ModbusDevices.RowHeadersDefaultCellStyle.BackColor = Color.DarkGray;
            cellStyle.Font = f;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The style object assigned here is the same one given to the BACnet grids in the loop
            // above.
            DataGridView_ModbusDevices.DefaultCellStyle = cellStyle;
            // The delete icon column is found through MB_GridViewColIndex.Delete_ICON rather than
            // a literal index. This needs a row at index 0 and a column at that enum value.
            DataGridView_ModbusDevices.Rows[0].Cells[(int)MB_GridViewColIndex.Delete_ICON].Value = Resources.delete;
        }
        #endregion Form Main

    }
}
