/*
 * Edits one Modbus device entry of the main form as a dialog. The constructor copies the device's
 * name, ID, IP and commands into text boxes and the grid, and the grid handlers check and annotate
 * rows while the user edits. Save and Close writes everything back. AllModbusDevices is read at
 * start and written only in BTN_OK_Click, which builds a fresh entry and puts the old one back on
 * any failure, so the grid is the sole working copy until then. Each grid row is one command; the
 * combo item's position plus one is the stored FCIndex, and the grid's trailing entry row is never
 * saved.
 */
using System;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GW_249xM_Utility
{
    public partial class Form_ModbusCommands : Form
    {
        /// <summary>
        /// Owner of AllModbusDevices and ModbusTotalDeviceCount, both read and written through this
        /// reference.
        /// </summary>
        Form_Main _Main;
        /// <summary>
        /// Slot in AllModbusDevices being edited; the constructor reads it and BTN_OK_Click
        /// replaces it.
        /// </summary>
        int _ModbusDeviceIndex;
        /// <summary>
        /// When true, a successful save also raises the main form's device count by one.
        /// </summary>
        bool _IsNewDevice;
        /// <summary>
        /// Shows the Module IP box and label and loads the stored IP into it; otherwise the box is
        /// hidden but keeps its designer text, which is still checked on save.
        /// </summary>
        bool _IsGW2493;

        public Form_ModbusCommands(Form_Main _FromMain, int ModbusDeviceIndex, bool IsNewDevice, bool IsGW2493)
        {
            int _RegisterStart;
            int _RegisterLength;
            int _RegisterEnd;

            // InitializeComponent must run first so the grid columns exist for InitDataGridView
            // and the row adds below.
            InitializeComponent();
            _Main = _FromMain;
            _ModbusDeviceIndex = ModbusDeviceIndex;
            InitDataGridView();
            _IsNewDevice = IsNewDevice;
            _IsGW2493 = IsGW2493;

            //顯示Module Name & Module ID
            TBox_ModuleName.Text = _FromMain.AllModbusDevices[ModbusDeviceIndex].ModbusName;
            TBox_ModuleID.Text = _FromMain.AllModbusDevices[ModbusDeviceIndex].ModbusID.ToString();
            if(_IsGW2493)
            {
                Label_ModuleIP.Visible = true;
                TBox_ModuleIP.Visible = true;
                TBox_ModuleIP.Text = _FromMain.AllModbusDevices[ModbusDeviceIndex].ModbusIP;
            }
            else
            {
                Label_ModuleIP.Visible = false;
                TBox_ModuleIP.Visible = false;
            }

            // 顯示MB Commands的詳細資料
            int MBCommandIndex = 0;
            // MBCommandIndex is declared outside the loop because its final value, TotalCommands,
            // is used after the loop.
            for (; MBCommandIndex < _FromMain.AllModbusDevices[ModbusDeviceIndex].TotalCommands; MBCommandIndex++)
            {
                string[] MBCommandValues = new string[4];

                int fcType = _FromMain.AllModbusDevices[ModbusDeviceIndex].MBCommands[MBCommandIndex].FCIndex;
                // Maps FCIndex 1 to 4 onto the combo items in their listed order, the inverse of
                // the index plus one stored on save; any other value shows as a coil output.
                switch (fcType)
                {
                    case 1:
                        MBCommandValues[0] = "Coil Output(0X)";
                        break;
                    case 2:
                        MBCommandValues[0] = "Input Status(1X)";
                        break;
                    case 3:
                        MBCommandValues[0] = "Holding Register(4X)";
                        break;
                    case 4:
                        MBCommandValues[0] = "Input Register(3X)";
                        break;
                    default:
                        MBCommandValues[0] = "Coil Output(0X)";
                        break;
                }

                MBCommandValues[1] = _FromMain.AllModbusDevices[ModbusDeviceIndex].MBCommands[MBCommandIndex].StartAddress.ToString();
                MBCommandValues[2] = _FromMain.AllModbusDevices[ModbusDeviceIndex].MBCommands[MBCommandIndex].Length.ToString();

                try
                {
                    // Start and length are parsed back from their strings to build the Range text,
                    // e.g. start 0 and length 8 give end 7 and "0000:0007  (0x0000:0x0007)".
                    _RegisterStart = int.Parse(MBCommandValues[1], System.Globalization.NumberStyles.Integer);
                    _RegisterLength = int.Parse(MBCommandValues[2], System.Globalization.NumberStyles.Integer);
                    _RegisterEnd = _RegisterStart + _RegisterLength - 1;
                    MBCommandValues[3] = string.Format("{0:D4}:{1:D4}  (0x{0:X4}:0x{1:X4})", _RegisterStart, _RegisterEnd);
                }
                catch
                {
                    // A command whose numbers fail to parse gets no row, so it is left out of the
                    // grid and of the next save.
                    continue;
                }
                // The four strings fill columns 0 to 3; the delete image column is left to
                // RowsAdded and the designer image.
                DataGridView_ModbusCommands.Rows.Add(MBCommandValues);
            }
            // After the loop MBCommandIndex equals TotalCommands, which is the index of the entry
            // row when every command was added.
            DataGridView_ModbusCommands.Rows[MBCommandIndex].Cells[4].Value = GW_249xM_Utility.Properties.Resources.delete;

            BTN_OK.Select();
        }

        //-------------------------------------------------------------------------------
        void InitDataGridView()
        {
            Font _FontStyle = new Font("Calibri", 11, FontStyle.Bold);
            // Header visual styles are turned off because they would otherwise override the header
            // colors and font set below.
            DataGridView_ModbusCommands.EnableHeadersVisualStyles = false;
            DataGridView_ModbusCommands.ColumnHeadersDefaultCellStyle.Font = _FontStyle;
            DataGridView_ModbusCommands.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusCommands.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusCommands.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusCommands.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusCommands.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridView_ModbusCommands.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            DataGridView_ModbusCommands.ColumnHeadersDefaultCellStyle.BackColor = Color.DarkGray;
            DataGridView_ModbusCommands.RowHeadersDefaultCellStyle.BackColor = Color.DarkGray;
        }

        private void DataGridView_ModbusCommands_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks outside the delete image column do nothing.
            if (e.ColumnIndex != this.DataGridView_ModbusCommands.Columns["Column_Delete"].Index)
                return;

            // The last row is the entry row for new commands; it holds no command and is not
            // deleted.
            if (e.RowIndex >= DataGridView_ModbusCommands.Rows.Count - 1)
                return;

            // The confirmation repeats the row's type, start and length as shown, using
            // Convert.ToString so empty cells print as empty text.
            DialogResult _Response = MessageBox.Show(
                string.Format("You select the ...\nReg.Type = {0}\nStart Address = {1}\nLength = {2}\nDo you want to delete the item?",
                Convert.ToString(DataGridView_ModbusCommands.Rows[e.RowIndex].Cells["Column_RegType"].Value),
                Convert.ToString(DataGridView_ModbusCommands.Rows[e.RowIndex].Cells["Column_RegStartAddr"].Value),
                Convert.ToString(DataGridView_ModbusCommands.Rows[e.RowIndex].Cells["Column_RegLength"].Value)),
                "GW-249x Utility", MessageBoxButtons.OKCancel,MessageBoxIcon.Question);

            if (_Response == DialogResult.Cancel)
                return;

            // Only the grid row is removed; the device data changes only if the dialog is then
            // saved.
            this.DataGridView_ModbusCommands.Rows.RemoveAt(e.RowIndex);
        }

        private void DataGridView_ModbusCommands_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows.Add inserts above the entry row, so the last row is the entry row; giving it
            // the delete image each time keeps it showing.
            DataGridView_ModbusCommands.Rows[DataGridView_ModbusCommands.Rows.Count - 1].Cells[4].Value = GW_249xM_Utility.Properties.Resources.delete;
        }

        bool __CheckModuleIP()
        {
            string IPAddress = TBox_ModuleIP.Text;
            string ValidIpAddressRegex = @"^(?:[0-9]{1,3}\.){3}[0-9]{1,3}$";

            // 檢查是否符合 IP 格式
            if (!Regex.IsMatch(IPAddress, ValidIpAddressRegex))
            {
                MessageBox.Show("The \"Module IP\" is incorrect IP value.\nPlease check again.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 進一步檢查每個八位元值是否在0~255之間
            string[] octets = IPAddress.Split('.');
            bool IsValid = true;
            foreach (string octet in octets)
            {
                int num;
                // Each of the four groups must be 0 to 255; the first failing group stops the
                // loop.
                if (!int.TryParse(octet, out num) || num < 0 || num > 255)
                {
                    IsValid = false;
                    break;
                }
            }
            if (!IsValid)
            {
                MessageBox.Show("The \"Module IP\" is incorrect IP value.\nPlease check again.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            if(!__CheckModuleIP())
            {
                // BTN_OK has no DialogResult in the designer, so only the DialogResult.OK set at
                // the end closes the dialog; a failed check leaves it open.
                DialogResult = DialogResult.None;
                return;
            }
            // The device is filled in a new entry. A failed save puts the old one back, so that
            // "Close without Saving" still leaves the device as it was.
            Form_Main.MBDeviceInfo _SavedDevice = _Main.AllModbusDevices[_ModbusDeviceIndex];
            try
            {
                _Main.AllModbusDevices[_ModbusDeviceIndex] = new Form_Main.MBDeviceInfo();
                _Main.AllModbusDevices[_ModbusDeviceIndex].ModbusName = TBox_ModuleName.Text;
            
                _Main.AllModbusDevices[_ModbusDeviceIndex].ModbusID = int.Parse(TBox_ModuleID.Text, System.Globalization.NumberStyles.Integer);
                
                _Main.AllModbusDevices[_ModbusDeviceIndex].ModbusIP = TBox_ModuleIP.Text;

                // TotalCommands and the array size both drop the entry row, so slot count equals
                // the number of command rows.
                _Main.AllModbusDevices[_ModbusDeviceIndex].TotalCommands = DataGridView_ModbusCommands.Rows.Count - 1; //扣除DataGridView上的New Command, 此列作為新增Command使用
                _Main.AllModbusDevices[_ModbusDeviceIndex].MBCommands = new Form_Main.MBCommandInfo[DataGridView_ModbusCommands.Rows.Count-1];

                // Walks a copy of the rows: under Mono the first read of a combo cell's Items can
                // make the grid re-add its new row, which ends a walk over the live collection. The
                // new row it drops is no longer in the grid and is skipped like the new row.
                foreach (DataGridViewRow Row_ModbusCommands in this.DataGridView_ModbusCommands.Rows.Cast<DataGridViewRow>().ToList())
                {
                    if (Row_ModbusCommands.IsNewRow || Row_ModbusCommands.DataGridView == null)
                        continue;

                    DataGridViewCell _Cell = Row_ModbusCommands.Cells[0];
                    int _StartAddress, _Length;
                    if (_Cell.Value != null)
                    {
                        DataGridViewComboBoxCell _ComboCell = (DataGridViewComboBoxCell)_Cell;
                        object _SelectedObj = _ComboCell.Value;
                        // The type must be one of the combo items and both start and length must
                        // be whole numbers; no upper bound on length is checked here.
                        if (_ComboCell.Items.Contains(_SelectedObj)
                            && int.TryParse(Convert.ToString(Row_ModbusCommands.Cells[1].Value), out _StartAddress)
                            && int.TryParse(Convert.ToString(Row_ModbusCommands.Cells[2].Value), out _Length))
                        {
                            int _SelectIndex = _ComboCell.Items.IndexOf(_SelectedObj);
                            // Commands are stored by grid row index, so array slot N mirrors row N.
                            _Main.AllModbusDevices[_ModbusDeviceIndex].MBCommands[Row_ModbusCommands.Index] = new Form_Main.MBCommandInfo();
                            // FCIndex is one-based: Coil Output 1, Input Status 2, Holding
                            // Register 3, Input Register 4, matching the constructor's switch.
                            _Main.AllModbusDevices[_ModbusDeviceIndex].MBCommands[Row_ModbusCommands.Index].FCIndex = _SelectIndex + 1;
                            _Main.AllModbusDevices[_ModbusDeviceIndex].MBCommands[Row_ModbusCommands.Index].StartAddress = _StartAddress;
                            _Main.AllModbusDevices[_ModbusDeviceIndex].MBCommands[Row_ModbusCommands.Index].Length = _Length;
                            continue;
                        }
                    }
                    // A row with no or an unknown register type, or a start or length that is not
                    // a number, stops the save and keeps the dialog open.
                    MessageBox.Show("The \"Register Type\" or \"Reg. Start Address\" or \"Reg. Length\" of the " + (Row_ModbusCommands.Index + 1).ToString() + " row is incorrect value." + "\nPlease check again.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _Main.AllModbusDevices[_ModbusDeviceIndex] = _SavedDevice;
                    DialogResult = DialogResult.None;
                    return;
                }

                // The count grows only after every row saved, so a failed save of a new device
                // leaves the count unchanged.
                if (_IsNewDevice)
                    _Main.ModbusTotalDeviceCount ++;
            } 
            catch (Exception ex)
            {
                // Only a bad ID gets a message. The old device entry is put back, so fields written
                // before the exception are not kept.
                _Main.AllModbusDevices[_ModbusDeviceIndex] = _SavedDevice;
                if(ex is FormatException)
                {
                    // Other exceptions, e.g. an OverflowException for an ID too large for int,
                    // restore the entry and keep the dialog open with no message.
                    MessageBox.Show("ModbusID error!!\nThe \"ModbusID\" is not a correct integer value.\nPlease check again.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                DialogResult = DialogResult.None;
                return;
            }

            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void DataGridView_ModbusCommands_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The cell is taken from CurrentCell, not from e, so the check applies to the cell
            // that still has focus after the edit.
            DataGridViewCell _CurrentCell = ((DataGridView)sender).CurrentCell;        

            int _IntegerData;
            // Under Mono a value typed into the entry row reads as null until the row is
            // committed, just after this event, so there is nothing to check yet.
            if (_CurrentCell.Value == null)
                return;
            // The register-type column needs no check because its combo only offers listed items;
            // the two number columns only warn, and the typed value is kept.
            switch (e.ColumnIndex)
            {
                case 0:
                    break;
                case 1: // "Reg. Start Addr." 欄位
                    if (!int.TryParse(_CurrentCell.Value.ToString(), out _IntegerData))
                        MessageBox.Show("The \"Reg. Start Addr.\" is not a decimal number.\nPlease check again.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 2: // "Length" 欄位
                    if (!int.TryParse(_CurrentCell.Value.ToString(), out _IntegerData))
                        MessageBox.Show("The \"Len\" is not a decimal number.\nPlease check again.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        private void DataGridView_ModbusCommands_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView myDataGridView = (DataGridView)sender;
            Color _Color1 = Color.LightGray;
            Color _Color2 = Color.Silver;
            // Shades whole rows by index parity: row 0 LightGray, row 1 Silver, row 2 LightGray.
            // It runs on every cell format, so the row style is set again each paint.
            myDataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = (e.RowIndex % 2 == 0) ? _Color1 : _Color2;
        }

        private void DataGridView_ModbusCommands_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView myDataGridView = (DataGridView)sender;
            int _StartAddress;
            int _Length;
            int _EndAddress;
            DataGridViewCellStyle _CellStyle = new DataGridViewCellStyle();

            // RowIndex is negative for header cells, which have no values to check.
            if (e.RowIndex < 0)
                return;

            // Both start and length must be filled before a range can be shown; until then the
            // Range cell stays as it was.
            if (myDataGridView.Rows[e.RowIndex].Cells[1].Value == null)
                return;

            if (myDataGridView.Rows[e.RowIndex].Cells[2].Value == null)
                return;

            // Only start and length edits recompute the range; setting the Range cell below raises
            // this event again with column 3, which this test ignores.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                if (!int.TryParse(myDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString(), out _StartAddress))
                    return;
                if (!int.TryParse(myDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString(), out _Length))
                    return;

                _Length = int.Parse(myDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString(), System.Globalization.NumberStyles.Integer);
                // A length over 64 turns the cell red and returns, so the Range cell keeps its
                // last value. A valid length resets the cell to LightGray on black, which also
                // covers the row shading.
                if (_Length > 64)
                {
                    _CellStyle.BackColor = Color.Red;
                    _CellStyle.ForeColor = Color.White;
                    myDataGridView.Rows[e.RowIndex].Cells[2].Style = _CellStyle;

                    MessageBox.Show("The \"Length\" field is larger than 64. Let it smaller in one command.\nPlease check it again.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    _CellStyle.BackColor = Color.LightGray;
                    _CellStyle.ForeColor = Color.Black;
                    myDataGridView.Rows[e.RowIndex].Cells[2].Style = _CellStyle;
                }

                _StartAddress = int.Parse(myDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString(), System.Globalization.NumberStyles.Integer);
                _EndAddress = _StartAddress + _Length - 1;
                // E.g. start 100 and length 10 give end 109 and "[0100:0109]  (0x0064:0x006D)"; a
                // length of 0 gives an end one below the start.
                myDataGridView.Rows[e.RowIndex].Cells[3].Value = string.Format("[{0:D4}:{1:D4}]  (0x{0:X4}:0x{1:X4})", _StartAddress, _EndAddress);
            }
        }

        private void BTN_Exit_Click(object sender, EventArgs e)
        {
            // Closes the dialog with no write to AllModbusDevices, so all grid edits are dropped.
            DialogResult = DialogResult.Cancel;
        }
    }
}
