/*
 * Event handlers and helpers behind a Windows Forms window that edits a Modbus-to-BACnet gateway
 * configuration and exports it to CSV. Text-box handlers compute a Modbus end address and colour
 * invalid IP or timeout entries. The BACnet object grid handlers keep rows numbered, coloured and
 * showing their register range. On export, the handler checks the Ethernet fields and the BACnet
 * ID, then copies every grid row into the shared AllBACnetObject array and sets
 * AllBACnetObjectCount. Only after that does it write the config, Ethernet, serial, Modbus device,
 * command and BACnet object sections in that order.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Reflection;

namespace GW_249xM_Utility
{
    public partial class Form_Main : Form
    {
        #region event_handle

        #region tabpage1
        /// <summary>
        /// Recomputes the end address shown for a new block of objects from the count, the start
        /// address and the selected format. Format indexes 0 to 2, and any unlisted index, count
        /// one address per object. Indexes 3 to 5 count two. Example: count 10, start 100 and index
        /// 3 give 100 + 20 - 1 = 119, shown as "0119  (0x0077)".
        /// </summary>
        private void TBox_MBStartAddress_TextChanged(object sender, EventArgs e)
        {
            int i;
            int ObjectTotalCount;
            int MBStartAddress;

            // Both TryParse guards run before the Parse calls below, so those calls cannot throw.
            // While either box holds incomplete text, the end address keeps its previous value.
            if (int.TryParse(TBox_NewObjectCount.Text, out i) == false)
                return;

            if (int.TryParse(TBox_NewMBStartAddress.Text, out i) == false)
                return;

            ObjectTotalCount = int.Parse(TBox_NewObjectCount.Text, System.Globalization.NumberStyles.Integer);
            // A zero count leaves the end-address box untouched instead of showing start - 1.
            if (ObjectTotalCount == 0)
                return;

            MBStartAddress = int.Parse(TBox_NewMBStartAddress.Text, System.Globalization.NumberStyles.Integer);

            switch (CBox_NewObjectFormat.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    i = MBStartAddress + ObjectTotalCount - 1;
                    break;
                case 3:
                case 4:
                case 5:
                    i = MBStartAddress + (ObjectTotalCount * 2) - 1;
                    break;
                default:
                    i = MBStartAddress + ObjectTotalCount - 1;
                    break;
            }

            // The one value is printed twice, first as a four-digit decimal and then as four hex
            // digits.
            TBox_NewMBEndAddress.Text = string.Format("{0:D4}  (0x{0:X4})", i);
        }

        private void CBox_NewObjectFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reuses the text-changed handler so a format change updates the end address at once.
            // Null arguments are fine because that handler never reads sender or e.
            TBox_MBStartAddress_TextChanged(null, null);
        }
        #endregion
        #region tabpage2
        /// <summary>
        /// Runs for every cell being formatted and sets the whole row's back colour. Even rows get
        /// Khaki and odd rows LemonChiffon, so the pattern stays correct after rows are removed.
        /// Rows at position 255 and beyond are painted red instead.
        /// </summary>
        private void DataGridView_BACnetAI_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView Dgv = (DataGridView)sender;
           
            Color colorA = System.Drawing.Color.Khaki;
            Color colorB = System.Drawing.Color.LemonChiffon;


            if (e.RowIndex < 255)
            {   
                // set color for odd and even rows 
                Dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = (((e.RowIndex % 2) == 0) ? colorA : colorB);
            }
            else
            {
                Dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// The code treats the grid's last row as the empty entry row, which is why other loops
        /// here stop at Count - 1. That row always gets the delete image in column 6.
        /// </summary>
        private void DataGridView_BACnetAI_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView Dgv = (DataGridView)sender;

            // Object Index == RowID

            Dgv.Rows[Dgv.Rows.Count - 1].Cells[6].Value = GW_249xM_Utility.Properties.Resources.delete;

            if (Dgv.Rows.Count < 2)
                return;

            // When a row is committed, the row just above the entry row still has no index. It is
            // filled here with an object type and its row position. Example: a grid named
            // "DataGridView_BACnetAI" with 3 rows gives row 1 the values "AI" and 1.
            if (Dgv.Rows[Dgv.Rows.Count - 2].Cells[1].Value == null)
            {
                string FormName = Dgv.Name;
                // Takes the last two characters of the grid's name. __SaveBACnetObjectToClass
                // later maps these two-letter codes to numeric object types, so grid names must
                // end in one of those codes. A name shorter than two characters would make
                // Substring throw.
                FormName = FormName.Substring(FormName.Length - 2);
                Dgv.Rows[Dgv.Rows.Count - 2].Cells[0].Value = FormName;
                Dgv.Rows[Dgv.Rows.Count - 2].Cells[1].Value = Dgv.Rows.Count - 2;
            }
        }

        private void DataGridView_BACnetAI_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView Dgv = (DataGridView)sender;
               
            // Column 6 holds the delete image, and clicks in any other column are ignored.
            if (e.ColumnIndex == 6)
            {   

                int i;
                

                // The last row is the empty entry row and has nothing to delete.
                if (e.RowIndex >= (Dgv.Rows.Count - 1))  
                    return;

                // Columns 0 to 3 of the clicked row go into the delete prompt; an empty cell
                // shows as empty text.
                if (MessageBox.Show(string.Format(
                    "You select the ..." 
                    + "\nObjectType = {0}"               
                    + "\nObjectIndex={1}"
                    + "\nModbus Register={2}"
                    + "\nStart Address = {3}"
                    + "\nAfter the item is removed, the Object Index after that deleted object will be rearranged."
                    + "\nDo you want to delete the item?",
                    Convert.ToString(Dgv.Rows[e.RowIndex].Cells[0].Value),
                    Convert.ToString(Dgv.Rows[e.RowIndex].Cells[1].Value),
                    Convert.ToString(Dgv.Rows[e.RowIndex].Cells[2].Value),
                    Convert.ToString(Dgv.Rows[e.RowIndex].Cells[3].Value)),
                    "GW-249x Utility",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                    return;
                // After the removal, every later row has moved up one position. The loop rewrites
                // column 1 with each row's position so indexes stay consecutive. Example: indexes
                // 0, 1, 2, 3 with row 1 deleted become 0, 1, 2. The entry row is skipped.
                Dgv.Rows.RemoveAt(e.RowIndex);
          
                // re-numerate the index of the left objects
                for (i = 0; i < Dgv.Rows.Count - 1; i++)
                {
                    Dgv.Rows[i].Cells[1].Value = i;
                }
            }
        }

        /// <summary>
        /// Refreshes the register-range text in column 5 whenever the address in column 3 or the
        /// format in column 4 changes. Both cells must be filled before anything is shown.
        /// </summary>
        private void DataGridView_BACnetAI_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView Dgv = (DataGridView)sender;
            int FormatIndex, MBAddr;
           DataGridViewComboBoxCell Cell; 
            
            if (e.RowIndex < 0)  // value changed at header
                return;    
 
            // A row that is still being filled in, with its address or format empty, leaves column
            // 5 as it is.
            if (Dgv.Rows[e.RowIndex].Cells[3].Value == null)
                return;
           
            if (Dgv.Rows[e.RowIndex].Cells[4].Value == null)
                return;

            if ((e.ColumnIndex == 4) || (e.ColumnIndex == 3))
            {
                // Non-numeric address text leaves the previous range display in place.
                if (int.TryParse(Dgv.Rows[e.RowIndex].Cells[3].Value.ToString(), out MBAddr) == false)
                    return;
            
                // The cast requires column 4 to be a combo-box column.
                Cell = (DataGridViewComboBoxCell)Dgv.Rows[e.RowIndex].Cells[4];
                if (Cell.Value == null)
                    return;

                string DataFormat= Cell.Value.ToString();
                    
                MBAddr = int.Parse(Dgv.Rows[e.RowIndex].Cells[3].Value.ToString(), System.Globalization.NumberStyles.Integer);
                // A value that is not in the combo's item list gives IndexOf -1, so FormatIndex
                // becomes 0 and takes the single-register case.
                FormatIndex = Cell.Items.IndexOf(DataFormat) + 1;

                 // The format code is the selected text's 1-based position in the combo's item list
                 // (1 Bool ... 6 Float, as in the CSV file). Formats 4, 5 and 6 occupy two
                 // registers, MBAddr and MBAddr + 1, and the other formats one. Example: address
                 // 40 with format 4 shows "[0040:0041]  (0x0028:0x0029)".
                 switch (FormatIndex)
                 {
                     case 0:
                         Dgv.Rows[e.RowIndex].Cells[5].Value = string.Format("[{0:D4}]  (0x{0:X4})", MBAddr );
                         break;
                     case 1:
                         Dgv.Rows[e.RowIndex].Cells[5].Value = string.Format("[{0:D4}]  (0x{0:X4})", MBAddr );
                         break;

                     case 3:
                         Dgv.Rows[e.RowIndex].Cells[5].Value = string.Format("[{0:D4}]  (0x{0:X4})", MBAddr );
                         break;
                     case 4:
                         Dgv.Rows[e.RowIndex].Cells[5].Value = string.Format("[{0:D4}:{1:D4}]  (0x{0:X4}:0x{1:X4})", MBAddr, MBAddr + 1);
                         break;
                     case 5:
                         Dgv.Rows[e.RowIndex].Cells[5].Value = string.Format("[{0:D4}:{1:D4}]  (0x{0:X4}:0x{1:X4})", MBAddr, MBAddr + 1);
                         break;
                     case 6:
                         Dgv.Rows[e.RowIndex].Cells[5].Value = string.Format("[{0:D4}:{1:D4}]  (0x{0:X4}:0x{1:X4})", MBAddr, MBAddr + 1);
                         break;
                     // Any format code without its own case, including 2, is shown as a single
                     // register.
                     default:
                         Dgv.Rows[e.RowIndex].Cells[5].Value = string.Format("[{0:D4}]  (0x{0:X4})", MBAddr);
                         break;
                 }
            }

        }
        #endregion

        /// <summary>
        /// Validates one octet box. It reads the box from sender, so it works for any TextBox it is
        /// attached to. Non-integer text, including an emptied box, shows an error and returns with
        /// the box painted red. Integers outside 0 to 255 get the same colours and a message. A
        /// valid value restores white and black.
        /// </summary>
        private void TBox_IP1_TextChanged(object sender, EventArgs e)
        {
            TextBox Box; 
            string str;
            int InputValue = 0;

            Box = (TextBox)sender;
            str = Box.Text;

            // The message box appears on every keystroke that leaves the text non-numeric, such as
            // clearing the box before typing a new value.
            if (int.TryParse(str, out InputValue) == false)
            {
                Box.BackColor = System.Drawing.Color.Red;
                Box.ForeColor = System.Drawing.Color.White;

                MessageBox.Show(string.Format("The text is {0} not a correct integer value.\nPlease check again.", str),
                                "GW-249xM Utility",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            // Safe here because TryParse above has already accepted the same text.
            InputValue = int.Parse(str);
            if ((InputValue < 0) || (InputValue > 255))
            {
                Box.BackColor = System.Drawing.Color.Red;
                Box.ForeColor = System.Drawing.Color.White;

                MessageBox.Show(string.Format("The value {0} is not a correct value.\nPlease check again.", str),
                                "GW-249xM Utility",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            else
            {
                Box.BackColor = System.Drawing.Color.White;
                Box.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Shared by the Modbus timeout box and the polling interval box; the Name checks choose
        /// which error label to use. Values below 100 turn the box red and show that box's error
        /// label. Values of 100 or more clear both. Example: 99 is marked red and 100 is accepted.
        /// </summary>
        private void TBox_ModbusTimeout_TextChanged(object sender, EventArgs e)
        {
            TextBox Box;
            string str;
            int InputValue = 0;

            Box = (TextBox)sender;
            str = Box.Text;

            // Non-integer text only shows a message; the box keeps its current colours and label
            // state.
            if (int.TryParse(str, out InputValue) == false)
            {
                MessageBox.Show(string.Format("The text is {0} not a correct integer value.\nPlease check again.", str),
                                "GW-249xM Utility",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            InputValue = int.Parse(str);
            if (InputValue < 100)
            {
                Box.BackColor = System.Drawing.Color.Red;
                Box.ForeColor = System.Drawing.Color.White;

                if (Box.Name == "TBox_ModbusTimeout")
                {
                    Label_TimeoutError.Visible = true;
                    // Shifts the retry label and combo right to make room for Label_TimeoutError.
                    // The positions in the else branch below restore the normal layout, so both
                    // pairs must follow the designer layout.
                    label_ModbusRetry.Location = new Point(459, 16);
                    CBox_ModbusRetry.Location  = new Point(505, 12);
                }

                if (Box.Name == "TBox_PollingInterval")
                {
                    Label_PollError.Visible = true;
                }

                
                // Returns with the error state shown; nothing else needs resetting.
                return;
            }
            else
            {
                Box.BackColor = System.Drawing.Color.White;
                Box.ForeColor = System.Drawing.Color.Black;

                // Hides the timeout error and moves the retry label and combo back left. These
                // must stay the same positions the designer uses.
                if (Box.Name == "TBox_ModbusTimeout")
                {
                    Label_TimeoutError.Visible = false;
                    label_ModbusRetry.Location = new Point(259, 16);
                    CBox_ModbusRetry.Location = new Point(305, 12);
                }

                // The polling box only toggles its own label and does not move other controls.
                if (Box.Name == "TBox_PollingInterval")
                {
                    Label_PollError.Visible = false;
                }
            }
        }

        /// <summary>
        /// Owner-draws each tab header. The selected tab gets an Azure background and bold
        /// underlined text. Other tabs get LightGray and regular text. Text is centred in the tab
        /// rectangle: tab X 0, width 100 and text width 60 give textX = 0 + 40 / 2 = 20.
        /// </summary>
        private void tabControl2_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabControl = (TabControl)sender;
            TabPage tabPage = tabControl.TabPages[e.Index];

            Color color;
            Color fontcolor;
            Font font;

            Color color2;
            Color fontcolor2;
            Font font2;

            color = System.Drawing.Color.Azure;
            fontcolor = System.Drawing.Color.Black;
            // Both fonts are built on every draw call and released at the end of the method.
            font = new Font("Calibri", 11, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold);

            color2 = System.Drawing.Color.LightGray;
            fontcolor2 = System.Drawing.Color.Black;
            font2 = new Font("Calibri", 11, System.Drawing.FontStyle.Regular);

            // Compares State for equality, so the selected style is used only when State is
            // exactly Selected with no other flags set.
            if (e.State == DrawItemState.Selected)
            {

                Rectangle r = tabControl.GetTabRect(e.Index);
                // The width is measured with the font used for drawing, so the bold selected text
                // is centred by its own wider size.
                Size textSize = TextRenderer.MeasureText(tabPage.Text, font);
                int textX = (r.X + (r.Width - textSize.Width) / 2);
                int textY = (r.Y + (r.Height - textSize.Height) / 2);

                using (Brush br = new SolidBrush(color))
                {
                    // Fills the event's Bounds rather than the tab rectangle r; r is used only to
                    // place the text.
                    e.Graphics.FillRectangle(br, e.Bounds);
                }
                using (Brush br = new SolidBrush(fontcolor))
                {
                    e.Graphics.DrawString(tabPage.Text, font, br, textX, textY);
                }
            }
            else
            {
                Rectangle r = tabControl.GetTabRect(e.Index);
                Size textSize = TextRenderer.MeasureText(tabPage.Text, font2);
                int textX = (r.X + (r.Width - textSize.Width) / 2);
                int textY = (r.Y + (r.Height - textSize.Height) / 2);


                using (Brush br = new SolidBrush(color2))
                {
                    e.Graphics.FillRectangle(br, e.Bounds);
                }
                using (Brush br = new SolidBrush(fontcolor2))
                {
                    e.Graphics.DrawString(tabPage.Text, font2, br, textX, textY);
                }

            }
            // Both fonts are released after either branch, because a new pair is created on each
            // call.
            font.Dispose();
            font2.Dispose();

        }

        /// <summary>
        /// Copies every BACnet grid row, except each grid's entry row, into AllBACnetObject in grid
        /// order. One running index k continues across grids, so the array must hold the combined
        /// row count. AllBACnetObjectCount is reset first and counts the rows copied. On an address
        /// error it returns false, leaving the entries and count written so far.
        /// </summary>
        private bool __SaveBACnetObjectToClass()
        {
            int i, j,k;
            int BOType =1;
            int Temp = 0;
            k = 0;
            

             AllBACnetObjectCount = 0;
            for  (i = 0; i < AllBACnetDataGridViews.Length; i++)
            {
                for (j = 0; j < (AllBACnetDataGridViews[i].RowCount -1); j++)
                {
                    // Maps the two-letter type in column 0 to the codes 1 to 9. "as string" gives
                    // null for a non-string value, and that, like an unknown code, falls through
                    // to 1.
                    switch (AllBACnetDataGridViews[i].Rows[j].Cells[0].Value as string)
                    {
                        case "AI":
                            BOType = 1;
                            break;
                        case "AO":
                             BOType = 2;
                            break;
                        case "AV":
                             BOType = 3;
                            break;
                        case "BI":
                            BOType = 4;
                            break;
                        case "BO":
                            BOType = 5;
                            break;
                        case "BV":
                            BOType = 6;
                            break;
                        case "MI":
                            BOType = 7;
                            break;
                        case "MO":
                             BOType = 8;
                            break;
                        case "MV":
                            BOType = 9;
                            break;
                        default:
                            BOType = 1;
                            break;
                    }

                    // Entries already created are reused and overwritten, so only empty slots
                    // allocate.
                    if (AllBACnetObject[k] == null)
                        AllBACnetObject[k] = new BACnetObjectInfo();

                    AllBACnetObject[k].ObjectType = BOType;  // 1: AI,  2:AO, 3:AV, 4: BI, ......
                    // Column 1 is read with ToString(), so a row with an empty index cell makes
                    // this throw. An empty address cell fails the check below and shows the message.
                    AllBACnetObject[k].ObjectIndex = int.Parse(AllBACnetDataGridViews[i].Rows[j].Cells[1].Value.ToString(), System.Globalization.NumberStyles.Integer);
                    
                    // Both casts require columns 2 and 4 to be combo-box cells.
                    DataGridViewComboBoxCell RegTypeCell = (DataGridViewComboBoxCell)AllBACnetDataGridViews[i].Rows[j].Cells[2];
                    DataGridViewComboBoxCell FormatCell = (DataGridViewComboBoxCell)AllBACnetDataGridViews[i].Rows[j].Cells[4];

                    // Register type and value format are stored 1-based from the combo position. A
                    // value not in the item list gives IndexOf -1, which is stored as 0, and so is
                    // an empty cell, which IndexOf does not take.
                    AllBACnetObject[k].MBRegType = (RegTypeCell.Value == null) ? 0 : RegTypeCell.Items.IndexOf(RegTypeCell.Value) + 1;

                    // Convert.ToString turns an empty cell into an empty string, which TryParse
                    // rejects. An empty address therefore gets the message instead of an
                    // exception.
                    if (int.TryParse(Convert.ToString(AllBACnetDataGridViews[i].Rows[j].Cells[3].Value), out Temp) == false)
                    {
                        // The message names the row by its type and index so it can be found
                        // across the grids.
                        MessageBox.Show(string.Format("MB. Address error!!\nThe \"MB. Address\" in the BACnet Object = \"{0}\", Obj. Index = {1} is not a correct integer value.\nPlease check again.",
                            AllBACnetDataGridViews[i].Rows[j].Cells[0].Value,
                            AllBACnetDataGridViews[i].Rows[j].Cells[1].Value.ToString()),
                            "GW-249xM Utility",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error); 
                        // Stops at the first bad row; rows after it are not copied.
                        return false; 
                    }
                    // Parsing again is safe because TryParse above accepted the same text.
                    AllBACnetObject[k].MBRegAddress = int.Parse(AllBACnetDataGridViews[i].Rows[j].Cells[3].Value.ToString(), System.Globalization.NumberStyles.Integer);

                    AllBACnetObject[k].ValueFormat = (FormatCell.Value == null) ? 0 : FormatCell.Items.IndexOf(FormatCell.Value) + 1;

                    // The count and k move together, so AllBACnetObjectCount always equals the
                    // number of filled entries.
                    AllBACnetObjectCount++;
                    k++;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks all twelve IP, mask and gateway boxes for integers from 0 to 255, in that order.
        /// The first failure shows its message and returns false. When all pass, it builds one CSV
        /// row: "*," followed by the three dotted groups, each ending in a comma. Example: boxes a,
        /// b, c, d give "a.b.c.d,".
        /// </summary>
        private bool __GetEthernetCSVString(out string EthernetStr)
        {
            // The out parameter must be assigned on every path, so a failed check returns an empty
            // string.
            EthernetStr = "";

            TextBox[] IP = { TBox_IP1, TBox_IP2, TBox_IP3, TBox_IP4 };
            TextBox[] Mask = { TBox_Mask1, TBox_Mask2, TBox_Mask3, TBox_Mask4 };
            TextBox[] Gateway = { TBox_Gateway1, TBox_Gateway2, TBox_Gateway3, TBox_Gateway4 };
            int CheckInputValue = 0;
            StringBuilder EthernetBuilder = new StringBuilder();


            foreach (TextBox Box in IP)
            {
                if (int.TryParse(Box.Text, out CheckInputValue) == false)
                {
                    MessageBox.Show(string.Format("The text({0}) in IP field is not a correct integer value.\nPlease check again.", Box.Text),
                                    "GW-249xM Utility",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }
                CheckInputValue = int.Parse(Box.Text);
                if ((CheckInputValue < 0) || (CheckInputValue > 255))
                {
                    MessageBox.Show(string.Format("The value({0}) in IP field is not a correct value.\nPlease check again.", Box.Text),
                                    "GW-249xM Utility",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }
            }

            foreach (TextBox Box in Mask)
            {
                if (int.TryParse(Box.Text, out CheckInputValue) == false)
                {
                    MessageBox.Show(string.Format("The text({0}) in Mask field is not a correct integer value.\nPlease check again.",Box.Text),
                                    "GW-249xM Utility",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }
                CheckInputValue = int.Parse(Box.Text);
                if ((CheckInputValue < 0) || (CheckInputValue > 255))
                {
                    MessageBox.Show(string.Format("The value({0}) in Mask field is not a correct value.\nPlease check again.", Box.Text),
                                    "GW-249xM Utility",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }
            }

            foreach (TextBox Box in Gateway)
            {
                if (int.TryParse(Box.Text, out CheckInputValue) == false)
                {
                    MessageBox.Show(string.Format("The text({0}) in Gateway field is not a correct integer value.\nPlease check again.", Box.Text),
                                    "GW-249xM Utility",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }
                CheckInputValue = int.Parse(Box.Text);
                if ((CheckInputValue < 0) || (CheckInputValue > 255))
                {
                    MessageBox.Show(string.Format("The value({0}) in Gateway field is not a correct value.\nPlease check again.", Box.Text),
                                    "GW-249xM Utility",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }
            }

            // Rows beginning with "*" carry values in the exported file; rows beginning with "#"
            // are header rows.
            EthernetBuilder.Append("*,");

            foreach (TextBox Box in IP)
            {
                EthernetBuilder.Append(Box.Text + ".");
            }
            // Each group appends a dot after every box, so the last character is always a dot. It
            // is replaced with the comma that ends the field.
            EthernetBuilder[EthernetBuilder.Length - 1] = ',';
            foreach (TextBox Box in Mask)
            {
                EthernetBuilder.Append(Box.Text + ".");
            }
            EthernetBuilder[EthernetBuilder.Length - 1] = ',';
            foreach (TextBox Box in Gateway)
            {
                EthernetBuilder.Append(Box.Text + ".");
            }
            EthernetBuilder[EthernetBuilder.Length - 1] = ',';

            EthernetStr = EthernetBuilder.ToString();
            return true;
        }

        /// <summary>
        /// Exports the configuration only after three checks pass: the Ethernet fields, the BACnet
        /// ID range, and the copy of the grids into AllBACnetObject. The copy must run before
        /// writing, because the BACnet section reads only the first AllBACnetObjectCount entries.
        /// Cancelling the save dialog leaves no file written.
        /// </summary>
        private void exportCSVFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            int BACnetID = 0;
            int j = 0;
            string MessageString; 
            string CsvLine = "";

            // Check Ethernet
            if (__GetEthernetCSVString(out CsvLine) == false) 
                return;
         
            // Check BACnetID
            if (int.TryParse(TBox_BACnetID.Text, out BACnetID) == false)
            {
                 MessageString = string.Format("The BACnet ID({0}) is not a correct integer value.\nPlease check again.", TBox_BACnetID.Text);
                    MessageBox.Show(MessageString,
                                    "GW-249xM Utility",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }
            BACnetID = int.Parse(TBox_BACnetID.Text, System.Globalization.NumberStyles.Integer);
            // Accepts IDs from 0 to 4194302 inclusive; 4194303 is rejected.
            if ((BACnetID < 0) || (BACnetID > 4194302))
            {
                MessageString = string.Format("The BACnet ID({0}) is not between the valid range from 0 to 4194302.\nPlease check again.", TBox_BACnetID.Text);
                MessageBox.Show(MessageString,
                                "GW-249xM Utility",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            // Save BACnet Object from Datagridview to class
            if(__SaveBACnetObjectToClass() == false)
                return;

            // Save the values into CSV format
            saveFileDialog_CSV.Filter = "CSV File|*.csv";
            // The save dialog opens in the folder that holds the running program.
            saveFileDialog_CSV.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (saveFileDialog_CSV.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // This StreamWriter constructor creates the file, or overwrites it if it exists, using
            // UTF-8 encoding.
            StreamWriter myFile = new StreamWriter(saveFileDialog_CSV.FileName);

            
            #region save_2492_csv

            myFile.WriteLine("#,config,Ver,BACnetID,,,,,,");
            if (radioButton_2492.Checked)
            {
                // The config row holds the model number picked by the radio button, CSV_VERSION,
                // and the BACnet ID text as typed, which has already been range-checked.
                CsvLine = string.Format("*,2492,{0},{1},,", CSV_VERSION.ToString(), TBox_BACnetID.Text);
            }
            else
            {
                CsvLine = string.Format("*,2493,{0},{1},,", CSV_VERSION.ToString(), TBox_BACnetID.Text);
            }

            myFile.WriteLine(CsvLine);

            myFile.WriteLine("#,Ethernet,,,");
            myFile.WriteLine("#,IP,Mask,Gateway,,,");

            // Rebuilds the Ethernet line, because CsvLine now holds the config row. The return
            // value can be ignored because the same fields passed validation at the start.
            __GetEthernetCSVString(out CsvLine);
            myFile.WriteLine(CsvLine);

            myFile.WriteLine("#,,,,,,,,");
            myFile.WriteLine("#,SerialPort,,,,,,,");
            myFile.WriteLine("#,PortNO,BaudRate,DataBit,Parity,StopBit,,,");
            // The serial row always has port 0, followed by the displayed text of the four serial
            // combos.
            CsvLine = string.Format("*,0,{0},{1},{2},{3},,,",
                                        CBox_BaudRate.Text,
                                        CBox_DataBit.Text,
                                        CBox_Parity.Text,
                                        CBox_StopBit.Text);
            myFile.WriteLine(CsvLine);

            myFile.WriteLine("#,,,,,,,,");
            int TotalCommands4Csv  = 0;
            myFile.WriteLine("#,Modbus,,,,,,,");
            myFile.WriteLine("#,DevTotal,InstTotal,Retry,Timeout,Interval,,,");

            // InstTotal is the sum of TotalCommands over the first ModbusTotalDeviceCount devices.
            // This equals the number of command rows written further down.
            for (i = 0; i < ModbusTotalDeviceCount; i++)
            {
                TotalCommands4Csv += AllModbusDevices[i].TotalCommands;
            }
            // Retry is written as the combo's position, not its text. Timeout and interval are
            // written as their raw box text.
            CsvLine = string.Format("*,{0},{1},{2},{3},{4},,,",
                                           ModbusTotalDeviceCount,  
                                           TotalCommands4Csv,
                                           CBox_ModbusRetry.SelectedIndex, 
                                           TBox_ModbusTimeout.Text, 
                                           TBox_PollingInterval.Text);
            myFile.WriteLine(CsvLine);

            myFile.WriteLine("#,,,,,,,,");
            myFile.WriteLine("#,ModbusDevice,,,,,,");                            
            // The 2493 variant adds an IP column to the device header and to each device row.
            if (radioButton_2492.Checked)
            {
                myFile.WriteLine("#,PortNo,ModbusSlaveID,ModuleName,,,,");
            }
            else
            {
                myFile.WriteLine("#,PortNo,ModbusSlaveID,ModuleName,IP,,,");
            }
            for (i = 0; i < ModbusTotalDeviceCount; i++)
            {
                if (radioButton_2492.Checked)
                {
                    // The format overload of WriteLine fills the placeholders; every device row
                    // uses port 0.
                    myFile.WriteLine("*,0,{0},{1},,,,", AllModbusDevices[i].ModbusID, AllModbusDevices[i].ModbusName);
                }
                else
                {
                    myFile.WriteLine("*,0,{0},{1},{2},,,", AllModbusDevices[i].ModbusID, AllModbusDevices[i].ModbusName,AllModbusDevices[i].ModbusIP);
                }
            }
                        
            myFile.WriteLine("#,,,,,,,,");
            myFile.WriteLine("#,ModbusCommands,,,,,,");
            myFile.WriteLine("#,No,ID,FC,StartAddr,Length,,,,");
            for (i = 0; i < ModbusTotalDeviceCount; i++)
            {
                for (j = 0; j < AllModbusDevices[i].TotalCommands; j++)
                {

                    // Each command row starts with its device's 0-based position and Modbus ID,
                    // then the command's function code index, start address and length.
                    myFile.WriteLine("*,{0},{1},{2},{3},{4},,,", i, AllModbusDevices[i].ModbusID,
                                     AllModbusDevices[i].MBCommands[j].FCIndex,
                                     AllModbusDevices[i].MBCommands[j].StartAddress,
                                     AllModbusDevices[i].MBCommands[j].Length);
                }
            }

            myFile.WriteLine("#,,,,,,,,");
            myFile.WriteLine("#,BACnetObjs,,,,,");
            myFile.WriteLine("#,OBJ,NO,FC,StartAddr,Format,Index,,,");

            for (i = 0; i < AllBACnetObjectCount; i++)
            {
                // One row per copied object: the type code, index, register type, address and
                // format code, then a literal 1. Entries beyond AllBACnetObjectCount from earlier
                // exports are not written.
                myFile.WriteLine("*,{0},{1},{2},{3},{4},1,,", AllBACnetObject[i].ObjectType,
                                 AllBACnetObject[i].ObjectIndex,
                                 AllBACnetObject[i].MBRegType,
                                 AllBACnetObject[i].MBRegAddress,
                                 AllBACnetObject[i].ValueFormat);
            }


            myFile.WriteLine("#,,,,,,,,");
            // Close flushes the buffered text to disk and releases the file.
            myFile.Close();

            // The success message names the model that matches the config row written above.
            if (radioButton_2492.Checked)
            {
                MessageString = "The GW-2492M configuration file was exported successfully.";
            }
            else
            {
                MessageString = "The GW-2493M configuration file was exported successfully.";
            }

            MessageBox.Show(MessageString,
                            "GW-249xM Utility",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

            #endregion
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are released only on an
            // explicit dispose, and the base class then disposes the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
