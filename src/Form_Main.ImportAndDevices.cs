/*
 * Loads a gateway configuration from a CSV file into the main form's controls and into the shared
 * arrays AllModbusDevices and AllBACnetObject, and keeps those arrays in step with their grids
 * when devices or BACnet objects are edited. The import reads the whole file and then walks it
 * with one line index that each recognised section advances. A section is a "#,..." marker row
 * followed by "*," data rows. The Modbus device grid has a trailing entry row. Clicking a cell
 * deletes a device or opens Form_ModbusCommands, and DataGridView_ModbusDevices_Refresh then
 * redraws the grid from the array. BACnet objects go to one grid per object type in
 * AllBACnetDataGridViews, at index ObjectType - 1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;

namespace GW_249xM_Utility
{
	public partial class Form_Main : Form
	{
		/// <summary>
		/// Each section reads its marker row, then its data rows through the shared index i. The
		/// outer loop ignores any line that matches no known marker. A failed check shows a message
		/// and returns at once, so controls and array entries already filled from earlier rows keep
		/// their new values.
		/// </summary>
		private void importCSVFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int i;
			int count;
			int parsed;
			UInt16 parsed16;
			// Splitting with a string[] delimiter and StringSplitOptions.None keeps empty fields,
			// so "*,1,,x" gives "*","1","","x". Column positions therefore stay fixed when a field
			// is blank, which the empty-IP test on device rows depends on.
			string[] Delimiter = new string[1];
			Delimiter[0] = ",";
			string[] data = null;
			int AllDataLines = 0;

			int ModbusDeviceIndex = 0;
			int ModbusInstanceCount = 0;
			int retry = 0;

			//***** 開啟設定檔 *****
			openFileDialog_CSV.Filter = "CSV File|*.csv";
			// The dialog opens in the folder that holds the running executable.
			openFileDialog_CSV.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			if (openFileDialog_CSV.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			try
			{
				// Reading the whole file happens before any control is touched, so an I/O error
				// leaves the form unchanged.
				data = File.ReadAllLines(openFileDialog_CSV.FileName);
				AllDataLines = data.Length;
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message);
				return;
			}

			//***** 開始檢查CSV檔案格式 *****
			if ((data.Length < 3) || ((!data[0].Contains("#config,")) && (!data[0].Contains("#,config,"))))
			{
				// Row 0 must carry the config header in either the "#config," or the "#,config,"
				// form, and rows 1 and 2, read below, must exist.
				MessageBox.Show("CSV file error!!\nThe CSV file you selected is incorrect for the GW-2492M/GW-2493M module.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The Ethernet marker is accepted on either the second or the third row.
			if ((!data[1].Contains("#,Ethernet")) && (!data[2].Contains("#,Ethernet")))
			{
				MessageBox.Show("CSV file error!!\nThe CSV file does not contain the \"Ethernet\" field.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			//***** 解析整個檔案 *****
			for (i = 0; i < AllDataLines; )
			{
				// 取得下一行
				string LineData = data[i++];

				//***** IP配置 *****
				if (LineData.Contains("#,IP,Mask,Gateway"))
				{
					string[] cSplit = null;
					string[] IPSplit = null;
					string[] MaskSplit = null;
					string[] GatewaySplit = null;

					// 取得下一行
					LineData = data[i++];
					// The test looks for "*," anywhere in the line, not only at its start.
					if (!LineData.Contains("*,"))
					{
						MessageBox.Show("CSV file error!!\nThe \"IP,Mask,Gateway\" does not contain the \"*\" field.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					cSplit = LineData.Split(Delimiter, StringSplitOptions.None);
					IPSplit = cSplit[1].Split('.');
					TBox_IP1.Text = IPSplit[0];
					TBox_IP2.Text = IPSplit[1];
					TBox_IP3.Text = IPSplit[2];
					TBox_IP4.Text = IPSplit[3];

					MaskSplit = cSplit[2].Split('.');
					TBox_Mask1.Text = MaskSplit[0];
					TBox_Mask2.Text = MaskSplit[1];
					TBox_Mask3.Text = MaskSplit[2];
					TBox_Mask4.Text = MaskSplit[3];

					GatewaySplit = cSplit[3].Split('.');
					TBox_Gateway1.Text = GatewaySplit[0];
					TBox_Gateway2.Text = GatewaySplit[1];
					TBox_Gateway3.Text = GatewaySplit[2];
					TBox_Gateway4.Text = GatewaySplit[3];

				}
				//***** 通訊埠任務設定 *****
				else if (LineData.Contains("#,PortNO,BaudRate,DataBit,Parity,StopBit"))
				{
					string[] cSplit = null;

					// 取得下一行
					LineData = data[i++];
					if (!LineData.Contains("*,"))
					{
						MessageBox.Show("CSV file error!!\nThe \"SerialPort\" does not contain the \"*\" field.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// Columns: 2 baud rate, 3 data bits, 4 parity, 5 stop bits, with column 1 not
					// read here. Each text value is matched exactly to a combo index, and any
					// other text falls back to index 0, the same index chosen for 115200, 8, None
					// and 1.
					cSplit = LineData.Split(Delimiter, StringSplitOptions.None);
					if (cSplit[2] == "115200")
					{
						CBox_BaudRate.SelectedIndex = 0;
					}
					else if (cSplit[2] == "57600")
					{
						CBox_BaudRate.SelectedIndex = 1;
					}
					else if (cSplit[2] == "38400")
					{
						CBox_BaudRate.SelectedIndex = 2;
					}
					else if (cSplit[2] == "19200")
					{
						CBox_BaudRate.SelectedIndex = 3;
					}
					else if (cSplit[2] == "9600")
					{
						CBox_BaudRate.SelectedIndex = 4;
					}
					else if (cSplit[2] == "4800")
					{
						CBox_BaudRate.SelectedIndex = 5;
					}
					else if (cSplit[2] == "2400")
					{
						CBox_BaudRate.SelectedIndex = 6;
					}
					else if (cSplit[2] == "1200")
					{
						CBox_BaudRate.SelectedIndex = 7;
					}
					else
					{
						CBox_BaudRate.SelectedIndex = 0;
					}

					// "8" selects index 0 and "7" selects index 1; anything else also selects
					// index 0.
					if (cSplit[3] == "8")
					{
						CBox_DataBit.SelectedIndex = 0;
					}
					else if (cSplit[3] == "7")
					{
						CBox_DataBit.SelectedIndex = 1;
					}
					else
					{
						CBox_DataBit.SelectedIndex = 0;
					}

					// Parity text must match "None", "Odd" or "Even" with that exact case.
					if (cSplit[4] == "None")
					{
						CBox_Parity.SelectedIndex = 0;
					}
					else if (cSplit[4] == "Odd")
					{
						CBox_Parity.SelectedIndex = 1;
					}
					else if (cSplit[4] == "Even")
					{
						CBox_Parity.SelectedIndex = 2;
					}
					else
					{
						CBox_Parity.SelectedIndex = 0;
					}

					if (cSplit[5] == "1")
					{
						CBox_StopBit.SelectedIndex = 0;
					}
					else if (cSplit[5] == "2")
					{
						CBox_StopBit.SelectedIndex = 1;
					}
					else
					{
						CBox_StopBit.SelectedIndex = 0;
					}
				}
				//***** Modbus 命令設定 *****
				else if (LineData.Contains("#,DevTotal,InstTotal,Retry,Timeout,Interval"))
				{
					string[] cSplit = null;

					// 取得下一行
					LineData = data[i++];
					if (!LineData.Contains("*,"))
					{
						MessageBox.Show("CSV file error!!\nThe \"ModbusCommands\" does not contain the \"*\" field.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// Columns: 1 DevTotal, 2 InstTotal, 3 Retry, 4 Timeout, 5 Interval.
					cSplit = LineData.Split(Delimiter, StringSplitOptions.None);
					// TryParse only validates here, and parsed is a scratch output. The value is
					// then parsed again with int.Parse.
					if (!int.TryParse(cSplit[1], out parsed))
					{
						MessageBox.Show("CSV file error!!\nThe \"DevTotal\"(Total Modbus Devices) is not integer number.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// The count is clamped to 0..255, so "300" becomes 255 and "-3" becomes 0.
					// ModbusTotalDeviceCount is a form field that the other methods here treat as
					// the number of used slots in AllModbusDevices.
					ModbusTotalDeviceCount = int.Parse(cSplit[1], NumberStyles.Integer);
					if (ModbusTotalDeviceCount >= 255)
					{
						ModbusTotalDeviceCount = 255;
					}
					if (ModbusTotalDeviceCount <= 0)
					{
						ModbusTotalDeviceCount = 0;
					}

					if (!int.TryParse(cSplit[2], out parsed))
					{
						MessageBox.Show("CSV file error!!\nThe \"InstTotal\"(Total Instances of Modbus command) is not integer number.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					ModbusInstanceCount = int.Parse(cSplit[2], NumberStyles.Integer);
					if (ModbusInstanceCount >= 255)
					{
						ModbusInstanceCount = 255;
					}
					if (ModbusInstanceCount <= 0)
					{
						ModbusInstanceCount = 0;
					}

					if (!int.TryParse(cSplit[3], out parsed))
					{
						MessageBox.Show("CSV file error!!\nThe \"Retry\" is not integer number.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// Retry is clamped to 0..2 and then used directly as the combo index, so "5"
					// selects index 2.
					retry = int.Parse(cSplit[3], NumberStyles.Integer);
					if (retry > 2)
					{
						retry = 2;
					}
					if (retry <= 0)
					{
						retry = 0;
					}
					CBox_ModbusRetry.SelectedIndex = retry;
					// Timeout and interval are copied as text without validation.
					TBox_ModbusTimeout.Text = cSplit[4];
					TBox_PollingInterval.Text = cSplit[5];

					// 取得下面三行
					LineData = data[i++];
					LineData = data[i++];
					LineData = data[i++];

					// 取得Modbus裝置
					for (count = 0; count < ModbusTotalDeviceCount; count++)
					{
						// 取得下一行
						LineData = data[i++];
						if (!LineData.Contains("*,"))
						{
							MessageBox.Show("CSV file error!!\nThe \"ModbusDevice\" does not contain the \"*\" field.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						cSplit = LineData.Split(Delimiter, StringSplitOptions.None);

						//***** 建立 AllModbusDevices[] 結構 *****
						AllModbusDevices[count] = new MBDeviceInfo();
						AllModbusDevices[count].TotalCommands = 0;
						AllModbusDevices[count].MBCommands = new MBCommandInfo[MAX_MBDEVICE_COMMAND_COUNT];
						AllModbusDevices[count].FCShortName1 = "";
						AllModbusDevices[count].FCShortName2 = "";
						AllModbusDevices[count].FCShortName3 = "";
						AllModbusDevices[count].FCShortName4 = "";

						// 取得 Modbus 裝置 ID
						if (!UInt16.TryParse(cSplit[2], out parsed16))
						{
							MessageBox.Show("CSV file error!!\nThe \"ModbusSlaveID\" is not integral.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						// UInt16 parsing accepts IDs 0..65535; negative or larger values fail the
						// TryParse above.
						AllModbusDevices[count].ModbusID = UInt16.Parse(cSplit[2], NumberStyles.Integer);

						// 取得 Modbus 裝置 名稱
						AllModbusDevices[count].ModbusName = cSplit[3];

						// 取得 Modbus 裝置 IP / Address
						if (cSplit[4].Length == 0)
						{
							AllModbusDevices[count].ModbusIP = "NA";
							// 模組型號識別
							radioButton_2492.Checked = true;
							radioButton_2493.Checked = false;
						}
						else
						{
							AllModbusDevices[count].ModbusIP = cSplit[4];
							// 模組型號識別
							radioButton_2492.Checked = false;
							radioButton_2493.Checked = true;
						}
					}

					// 取得下面三行
					LineData = data[i++];
					LineData = data[i++];
					LineData = data[i++];

					// 取得Modbus命令
					for (count = 0; count < ModbusInstanceCount; count++)
					{
						// 取得下一行
						LineData = data[i++];
						if (!LineData.Contains("*,"))
						{
							MessageBox.Show("CSV file error!!\nThe \"ModbusCommands\" does not contain the \"*\" field.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						cSplit = LineData.Split(Delimiter, StringSplitOptions.None);

						// 取得對應的 Modbus 裝置 Index
						if (!UInt16.TryParse(cSplit[1], out parsed16))
						{
							MessageBox.Show("CSV file error!!\nThe \"NO\" is not integral.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						// This is a zero-based position in AllModbusDevices as filled by the
						// device loop, not a Modbus slave ID.
						ModbusDeviceIndex = UInt16.Parse(cSplit[1], NumberStyles.Integer);

						//***** 雖然是解析 CSV 檔案, 但是可以直接依據讀取順序直接更新 AllModbusDevices[] 結構 *****
						AllModbusDevices[ModbusDeviceIndex].TotalCommands++;
						AllModbusDevices[ModbusDeviceIndex].MBCommands[AllModbusDevices[ModbusDeviceIndex].TotalCommands - 1] = new MBCommandInfo();

						// 取得 Modbus 命令 Function Code
						if (!UInt16.TryParse(cSplit[3], out parsed16))
						{
							MessageBox.Show("CSV file error!!\nThe \"FC\" is not integral.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						AllModbusDevices[ModbusDeviceIndex].MBCommands[AllModbusDevices[ModbusDeviceIndex].TotalCommands - 1].FCIndex = UInt16.Parse(cSplit[3], NumberStyles.Integer);

						// 取得 Modbus 命令 Start Address
						if (!UInt16.TryParse(cSplit[4], out parsed16))
						{
							MessageBox.Show("CSV file error!!\nThe \"StartAddr\" is not integral.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						AllModbusDevices[ModbusDeviceIndex].MBCommands[AllModbusDevices[ModbusDeviceIndex].TotalCommands - 1].StartAddress = UInt16.Parse(cSplit[4], NumberStyles.Integer);

						// 取得 Modbus 命令 Length
						if (!UInt16.TryParse(cSplit[5], out parsed16))
						{
							MessageBox.Show("CSV file error!!\nThe \"Length\" is not integral.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						AllModbusDevices[ModbusDeviceIndex].MBCommands[AllModbusDevices[ModbusDeviceIndex].TotalCommands - 1].Length = UInt16.Parse(cSplit[5], NumberStyles.Integer);

						// 取得 Function Code 的摘要 FC1, FC2, FC3, FC4
						if (cSplit[3] == "1")
						{
							if (AllModbusDevices[ModbusDeviceIndex].FCShortName1.Length == 0)
							{
								AllModbusDevices[ModbusDeviceIndex].FCShortName1 += cSplit[5];
							}
							else
							{
								AllModbusDevices[ModbusDeviceIndex].FCShortName1 += ("/" + cSplit[5]);
							}
						}
						else if (cSplit[3] == "2")
						{
							if (AllModbusDevices[ModbusDeviceIndex].FCShortName2.Length == 0)
							{
								AllModbusDevices[ModbusDeviceIndex].FCShortName2 += cSplit[5];
							}
							else
							{
								AllModbusDevices[ModbusDeviceIndex].FCShortName2 += ("/" + cSplit[5]);
							}
						}
						else if (cSplit[3] == "3")
						{
							if (AllModbusDevices[ModbusDeviceIndex].FCShortName3.Length == 0)
							{
								AllModbusDevices[ModbusDeviceIndex].FCShortName3 += cSplit[5];
							}
							else
							{
								AllModbusDevices[ModbusDeviceIndex].FCShortName3 += ("/" + cSplit[5]);
							}
						}
						else if (cSplit[3] == "4")
						{
							if (AllModbusDevices[ModbusDeviceIndex].FCShortName4.Length == 0)
							{
								AllModbusDevices[ModbusDeviceIndex].FCShortName4 += cSplit[5];
							}
							else
							{
								AllModbusDevices[ModbusDeviceIndex].FCShortName4 += ("/" + cSplit[5]);
							}
						}
					}

					//***** 準備將解析結果回填到列表 *****
					DataGridView_ModbusDevices.Rows.Clear();
					for (count = 0; count < ModbusTotalDeviceCount; count++)
					{
						string[] row = new string[]
						{
							AllModbusDevices[count].ModbusName,
							AllModbusDevices[count].ModbusID.ToString(),
							AllModbusDevices[count].ModbusIP,
							AllModbusDevices[count].FCShortName1,
							AllModbusDevices[count].FCShortName2,
							AllModbusDevices[count].FCShortName4,
							AllModbusDevices[count].FCShortName3
						};
						DataGridView_ModbusDevices.Rows.Add(row);
					}
				}
				//***** BACnet 映射設定 *****
				else if (LineData.Contains("#,OBJ,NO,FC,StartAddr,Format,Index"))
				{
					// 取得下一行
					LineData = data[i++];
					if (!LineData.Contains("*,"))
					{
						MessageBox.Show("CSV file error!!\nThe \"BACnetObjs\" does not contain the \"*\" field.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					string[] cSplit = LineData.Split(Delimiter, StringSplitOptions.None);

					//***** 清除現有BACnet對應內容 *****
					AllBACnetObjectCount = 0;
					for (count = 0; count < AllBACnetDataGridViews.Length; count++)
					{
						AllBACnetDataGridViews[count].Rows.Clear();
						// Rows[0] is the row left after Clear, and it gets the delete icon in
						// column 6.
						AllBACnetDataGridViews[count].Rows[0].Cells[6].Value = Properties.Resources.delete;
					}

					//***** 更新新 BACnet 對應內容 *****
					while ((cSplit[0] == "*") && (AllBACnetObjectCount < MAX_BACNET_OBJECT_COUNT))
					{
						// Any exception here ends the import, including one from a row with too
						// few columns. Objects stored before it stay, and AllBACnetObjectCount
						// does not count the failed one.
						try
						{
							//***** 建立 AllBACnetObject[] 結構 *****
							AllBACnetObject[AllBACnetObjectCount] = new BACnetObjectInfo();

							//***** 解析 BACnet 對應內容並更新 *****
							AllBACnetObject[AllBACnetObjectCount].ObjectType = int.Parse(cSplit[1], NumberStyles.Integer);
							AllBACnetObject[AllBACnetObjectCount].ObjectIndex = int.Parse(cSplit[2], NumberStyles.Integer);
							AllBACnetObject[AllBACnetObjectCount].MBRegType = int.Parse(cSplit[3], NumberStyles.Integer);
							AllBACnetObject[AllBACnetObjectCount].MBRegAddress = int.Parse(cSplit[4], NumberStyles.Integer);
							AllBACnetObject[AllBACnetObjectCount].ValueFormat = int.Parse(cSplit[5], NumberStyles.Integer);
						}
						catch
						{
							MessageBox.Show("CSV file error!!\nThe \"BACnetObjs\" contains non-integer value.\nPlease check the file.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}

						//***** 更新對應內容總數 *****
						AllBACnetObjectCount++;

						//***** 取得下一行 *****
						// The file may end with the last object row.
						if (i >= AllDataLines)
						{
							break;
						}
						LineData = data[i++];
						cSplit = LineData.Split(Delimiter, StringSplitOptions.None);
					}

					//***** 準備將解析結果回填到列表 *****
					for (count = 0; count < AllBACnetObjectCount; count++)
					{
						string[] row = new string[]
						{
							null,
							AllBACnetObject[count].ObjectIndex.ToString(),
							null,
							AllBACnetObject[count].MBRegAddress.ToString(),
							null,
							null,
						};
						// Object types 1 to 9 map to AI, AO, AV, BI, BO, BV, MI, MO and MV.
						switch (AllBACnetObject[count].ObjectType)
						{
							case 1:
								{
									row[0] = "AI";
									break;
								}
							case 2:
								{
									row[0] = "AO";
									break;
								}
							case 3:
								{
									row[0] = "AV";
									break;
								}
							case 4:
								{
									row[0] = "BI";
									break;
								}
							case 5:
								{
									row[0] = "BO";
									break;
								}
							case 6:
								{
									row[0] = "BV";
									break;
								}
							case 7:
								{
									row[0] = "MI";
									break;
								}
							case 8:
								{
									row[0] = "MO";
									break;
								}
							case 9:
								{
									row[0] = "MV";
									break;
								}
							default:
								{
									row[0] = "AI";
									break;
								}

						}
						// Register types 1 to 4 map to coil, input status, holding register and
						// input register.
						switch (AllBACnetObject[count].MBRegType)
						{
							case 1:
								{
									row[2] = "Coil Output(0X)";
									break;
								}
							case 2:
								{
									row[2] = "Input Status(1X)";
									break;
								}
							case 3:
								{
									row[2] = "Holding Register(4X)";
									break;
								}
							case 4:
								{
									row[2] = "Input Register(3X)";
									break;
								}
							default:
								{
									row[2] = "Coil Output(0X)";
									break;
								}
						}
						// Formats 4 to 6 are 32-bit values and span two consecutive registers.
						// Address 100 shows as "[0100:0101]  (0x0064:0x0065)", and a one-register
						// format at 100 shows "[0100]  (0x0064)".
						switch (AllBACnetObject[count].ValueFormat)
						{
							case 1:
								{
									row[4] = "Bool";
									row[5] = string.Format("[{0:D4}]  (0x{0:X4})", AllBACnetObject[count].MBRegAddress);
									break;
								}
							case 2:
								{
									row[4] = "Uint16";
									row[5] = string.Format("[{0:D4}]  (0x{0:X4})", AllBACnetObject[count].MBRegAddress);
									break;
								}
							case 3:
								{
									row[4] = "Int16";
									row[5] = string.Format("[{0:D4}]  (0x{0:X4})", AllBACnetObject[count].MBRegAddress);
									break;
								}
							case 4:
								{
									row[4] = "Uint32";
									row[5] = string.Format("[{0:D4}:{1:D4}]  (0x{0:X4}:0x{1:X4})", AllBACnetObject[count].MBRegAddress, AllBACnetObject[count].MBRegAddress + 1);
									break;
								}
							case 5:
								{
									row[4] = "Int32";
									row[5] = string.Format("[{0:D4}:{1:D4}]  (0x{0:X4}:0x{1:X4})", AllBACnetObject[count].MBRegAddress, AllBACnetObject[count].MBRegAddress + 1);
									break;
								}
							case 6:
								{
									row[4] = "Float";
									row[5] = string.Format("[{0:D4}:{1:D4}]  (0x{0:X4}:0x{1:X4})", AllBACnetObject[count].MBRegAddress, AllBACnetObject[count].MBRegAddress + 1);
									break;
								}
							default:
								{
									row[4] = "Bool";
									row[5] = string.Format("[{0:D4}]  (0x{0:X4})", AllBACnetObject[count].MBRegAddress);
									break;
								}
						}
						// The grid is chosen by ObjectType - 1, so type 1 (AI) goes to
						// AllBACnetDataGridViews[0]. Within a grid, rows keep file order.
						AllBACnetDataGridViews[AllBACnetObject[count].ObjectType - 1].Rows.Add(row);
					}
				}
			}
		}

		/// <summary>
		/// Sets the delete icon on whichever row is last when rows are added, without using
		/// e.RowIndex or e.RowCount.
		/// </summary>
		private void DataGridView_ModbusDevices_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			DataGridView Table = (DataGridView)sender;

			Table.Rows[Table.Rows.Count - 1].Cells[(int)MB_GridViewColIndex.Delete_ICON].Value = Properties.Resources.delete;
		}

		/// <summary>
		/// Redraws the device grid from the first ModbusTotalDeviceCount entries of
		/// AllModbusDevices and rebuilds each FC summary from its commands in order. Commands FC3
		/// length 10, FC1 length 8 and FC3 length 2 give FC1 "8" and FC3 "10/2". An FCIndex outside
		/// 1..4 adds to no summary.
		/// </summary>
		private void DataGridView_ModbusDevices_Refresh()
		{
			int count;
			int subCount;
			string[] row;
			string NumString;

			DataGridView_ModbusDevices.Rows.Clear();
			for (count = 0; count < ModbusTotalDeviceCount; count++)
			{
				// 將該 Modbus 裝置型含有的 Function Code 按次序整理出來
				AllModbusDevices[count].FCShortName1 = "";
				AllModbusDevices[count].FCShortName2 = "";
				AllModbusDevices[count].FCShortName3 = "";
				AllModbusDevices[count].FCShortName4 = "";
				for (subCount = 0; subCount < AllModbusDevices[count].TotalCommands; subCount++)
				{
					NumString = AllModbusDevices[count].MBCommands[subCount].Length.ToString();

					switch (AllModbusDevices[count].MBCommands[subCount].FCIndex)
					{
						case 1:
							{
								if (AllModbusDevices[count].FCShortName1.Length != 0) AllModbusDevices[count].FCShortName1 += "/";
								AllModbusDevices[count].FCShortName1 += NumString;
								break;
							}
						case 2:
							{
								if (AllModbusDevices[count].FCShortName2.Length != 0) AllModbusDevices[count].FCShortName2 += "/";
								AllModbusDevices[count].FCShortName2 += NumString;
								break;
							}
						case 3:
							{
								if (AllModbusDevices[count].FCShortName3.Length != 0) AllModbusDevices[count].FCShortName3 += "/";
								AllModbusDevices[count].FCShortName3 += NumString;
								break;
							}
						case 4:
							{
								if (AllModbusDevices[count].FCShortName4.Length != 0) AllModbusDevices[count].FCShortName4 += "/";
								AllModbusDevices[count].FCShortName4 += NumString;
								break;
							}
						default:
							{
								break;
							}
					}
				}

				// 送去 DataGridView_ModbusDevices 顯示
				row = new string[]
				{
					AllModbusDevices[count].ModbusName,
					AllModbusDevices[count].ModbusID.ToString(),
					AllModbusDevices[count].ModbusIP,
					AllModbusDevices[count].FCShortName1,
					AllModbusDevices[count].FCShortName2,
					AllModbusDevices[count].FCShortName4,
					AllModbusDevices[count].FCShortName3
				};
				DataGridView_ModbusDevices.Rows.Add(row);
			}
		}

		/// <summary>
		/// A click in the delete column removes a device after confirmation. A click in any other
		/// column opens the command editor for that row, and on the trailing entry row it first
		/// creates a new device slot.
		/// </summary>
		private void DataGridView_ModbusDevices_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == (int)MB_GridViewColIndex.Delete_ICON)
			{
				// The last row is the entry row for a new device and cannot be deleted. A header
				// click has RowIndex -1.
				if ((e.RowIndex < 0) || (e.RowIndex >= (DataGridView_ModbusDevices.Rows.Count - 1)))
				{
					return;
				}

				// The IP is listed only for GW-2493M, because the GW-2492M layout hides the IP
				// column.
				string MessageString;
				if (radioButton_2492.Checked)
				{
					MessageString = string.Format("You select the ...\nName = {0}\nModbus ID = {1}\nDo you want to delete the item?",
						DataGridView_ModbusDevices.Rows[e.RowIndex].Cells["Column_Name"].Value.ToString(),
						DataGridView_ModbusDevices.Rows[e.RowIndex].Cells["Column_ModbusID"].Value.ToString());
				}
				else
				{
					MessageString = string.Format("You select the ...\nName = {0}\nModbus ID = {1}\nModbus IP = {2}\nDo you want to delete the item?",
						DataGridView_ModbusDevices.Rows[e.RowIndex].Cells["Column_Name"].Value.ToString(),
						DataGridView_ModbusDevices.Rows[e.RowIndex].Cells["Column_ModbusID"].Value.ToString(),
						DataGridView_ModbusDevices.Rows[e.RowIndex].Cells["Column_ModbusIP"].Value.ToString());
				}
				if (MessageBox.Show(MessageString, "GW-249x Utility", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				{
					return;
				}

				// 將後面的 Modbus 裝置往前移, 保持與列表一致
				for (int shift = e.RowIndex; shift < ModbusTotalDeviceCount - 1; shift++)
				{
					AllModbusDevices[shift] = AllModbusDevices[shift + 1];
				}

				DataGridView_ModbusDevices.Rows.RemoveAt(e.RowIndex);

				// The count comes from the grid rows minus the entry row, so it matches the array
				// only while the two are in step.
				ModbusTotalDeviceCount = DataGridView_ModbusDevices.Rows.Count - 1;
			}
			else
			{
				bool isNewDevice = false;

				// On the entry row the new device slot's index equals its row index, which is the
				// current number of devices.
				if (e.RowIndex == (DataGridView_ModbusDevices.Rows.Count - 1))
				{
					isNewDevice = true;
					// A fresh array of MAX_MODBUS_DEVICE_COUNT slots is made only when no devices
					// exist, and it replaces any earlier array.
					if (ModbusTotalDeviceCount == 0)
					{
						//***** 建立 AllModbusDevices[] 結構 *****
						AllModbusDevices = new MBDeviceInfo[MAX_MODBUS_DEVICE_COUNT];
					}
					AllModbusDevices[e.RowIndex] = new MBDeviceInfo();
					AllModbusDevices[e.RowIndex].TotalCommands = 0;
					AllModbusDevices[e.RowIndex].MBCommands = new MBCommandInfo[MAX_MBDEVICE_COMMAND_COUNT];
					AllModbusDevices[e.RowIndex].FCShortName1 = "";
					AllModbusDevices[e.RowIndex].FCShortName2 = "";
					AllModbusDevices[e.RowIndex].FCShortName3 = "";
					AllModbusDevices[e.RowIndex].FCShortName4 = "";
				}
				// A header click (RowIndex -1) opens no editor.
				if (e.RowIndex >= 0)
				{
					// ShowDialog blocks until the editor closes. The refresh then redraws the grid
					// from AllModbusDevices, showing only as many devices as
					// ModbusTotalDeviceCount holds at that point.
					Form_ModbusCommands formModbusCmd = new Form_ModbusCommands(this, e.RowIndex, isNewDevice, radioButton_2493.Checked);
					formModbusCmd.ShowDialog();

					DataGridView_ModbusDevices_Refresh();
				}
			}
		}

		/// <summary>
		/// GW-2492M enables the serial port controls and hides the IP column, and GW-2493M disables
		/// them and shows it. Each branch clears the other button, and both checks run in turn.
		/// </summary>
		private void radioButton_2493_CheckedChanged(object sender, EventArgs e)
		{
			// 模組型號識別
			if (radioButton_2492.Checked)
			{
				radioButton_2493.Checked = false;

				label_SerialPort.Enabled = true;
				label_SerialPort.BackColor = Color.PowderBlue;
				panel_SerialPort.BackColor = Color.FromArgb(192, 255, 255);
				CBox_BaudRate.Enabled = true;
				CBox_DataBit.Enabled = true;
				CBox_Parity.Enabled = true;
				CBox_StopBit.Enabled = true;

				DataGridView_ModbusDevices.Columns[(int)MB_GridViewColIndex.Modbus_IP].Visible = false;
			}
			if (radioButton_2493.Checked)
			{
				radioButton_2492.Checked = false;

				label_SerialPort.Enabled = false;
				label_SerialPort.BackColor = Color.LightGray;
				panel_SerialPort.BackColor = Color.LightGray;
				CBox_BaudRate.Enabled = false;
				CBox_DataBit.Enabled = false;
				CBox_Parity.Enabled = false;
				CBox_StopBit.Enabled = false;

				DataGridView_ModbusDevices.Columns[(int)MB_GridViewColIndex.Modbus_IP].Visible = true;
			}
		}

		/// <summary>
		/// Appends NewObjectCount BACnet objects of the chosen type, register type and format to
		/// both the type's grid and AllBACnetObject. The address steps by 1 register for
		/// one-register formats and by 2 for 32-bit formats: 3 Float objects from 100 use 100, 102
		/// and 104.
		/// </summary>
		private void BTN_CreateNewObject_Click(object sender, EventArgs e)
		{
			int count;
			int NewObjectCount;
			int AddressStep = 1;
			int NewMBAddress;
			int parsed;

			// 檢查新物件數量是否為整數
			if (!int.TryParse(TBox_NewObjectCount.Text, out parsed))
			{
				MessageBox.Show("Input Error!!\nThe \"New Object Count\" contains non-integer value.\nPlease check the data.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// 檢查 Modbus 起始 Address 是否為整數
			if (!int.TryParse(TBox_NewMBStartAddress.Text, out parsed))
			{
				MessageBox.Show("Input Error!!\nThe \"MB. Start Address\" contains non-integer value.\nPlease check the data.", "GW-249xM Utility", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// 取得新物件數量
			NewObjectCount = int.Parse(TBox_NewObjectCount.Text, NumberStyles.Integer);
			// A count of zero returns here, and a negative count makes the loop below run zero
			// times.
			if (NewObjectCount == 0)
			{
				return;
			}

			// 取得 Modbus 起始 Address
			NewMBAddress = int.Parse(TBox_NewMBStartAddress.Text, NumberStyles.Integer);

			// 新增指定數量的物件
			// Like the CSV import, stops once MAX_BACNET_OBJECT_COUNT objects are stored.
			for (count = 0; (count < NewObjectCount) && (AllBACnetObjectCount < MAX_BACNET_OBJECT_COUNT); count++)
			{
				string[] row = new string[] { null, null, null, null, null, null };
				// Combo index 0..8 gives the type name, and the stored ObjectType is index + 1,
				// the same 1..9 numbering the CSV import uses.
				switch (CBox_NewObjectType.SelectedIndex)
				{
					case 0:
						{
							row[0] = "AI";
							break;
						}
					case 1:
						{
							row[0] = "AO";
							break;
						}
					case 2:
						{
							row[0] = "AV";
							break;
						}
					case 3:
						{
							row[0] = "BI";
							break;
						}
					case 4:
						{
							row[0] = "BO";
							break;
						}
					case 5:
						{
							row[0] = "BV";
							break;
						}
					case 6:
						{
							row[0] = "MI";
							break;
						}
					case 7:
						{
							row[0] = "MO";
							break;
						}
					case 8:
						{
							row[0] = "MV";
							break;
						}
					default:
						{
							row[0] = "AI";
							break;
						}

				}
				// The rows count minus the entry row is the number of objects already in that
				// grid, so new objects in each grid are numbered 0, 1, 2 and so on.
				row[1] = (AllBACnetDataGridViews[CBox_NewObjectType.SelectedIndex].Rows.Count - 1).ToString();
				switch (CBox_NewMBRegister.SelectedIndex)
				{
					case 0:
						{
							row[2] = "Coil Output(0X)";
							break;
						}
					case 1:
						{
							row[2] = "Input Status(1X)";
							break;
						}
					case 2:
						{
							row[2] = "Holding Register(4X)";
							break;
						}
					case 3:
						{
							row[2] = "Input Register(3X)";
							break;
						}
					default:
						{
							row[2] = "Coil Output(0X)";
							break;
						}
				}
				// Unlike the import, which uses plain ToString, the address here is zero-padded:
				// 100 shows as "0100".
				row[3] = String.Format("{0:D4}", NewMBAddress);
				switch (CBox_NewObjectFormat.SelectedIndex)
				{
					// AddressStep is set for every format so each loop pass starts the next object
					// directly after the registers this one uses.
					case 0:
						{
							row[4] = "Bool";
							row[5] = string.Format("[{0:D4}]  (0x{0:X4})", NewMBAddress);
							AddressStep = 1;
							break;
						}
					case 1:
						{
							row[4] = "Uint16";
							row[5] = string.Format("[{0:D4}]  (0x{0:X4})", NewMBAddress);
							AddressStep = 1;
							break;
						}
					case 2:
						{
							row[4] = "Int16";
							row[5] = string.Format("[{0:D4}]  (0x{0:X4})", NewMBAddress);
							AddressStep = 1;
							break;
						}
					case 3:
						{
							row[4] = "Uint32";
							row[5] = string.Format("[{0:D4}:{1:D4}]  (0x{0:X4}:0x{1:X4})", NewMBAddress, NewMBAddress + 1);
							AddressStep = 2;
							break;
						}
					case 4:
						{
							row[4] = "Int32";
							row[5] = string.Format("[{0:D4}:{1:D4}]  (0x{0:X4}:0x{1:X4})", NewMBAddress, NewMBAddress + 1);
							AddressStep = 2;
							break;
						}
					case 5:
						{
							row[4] = "Float";
							row[5] = string.Format("[{0:D4}:{1:D4}]  (0x{0:X4}:0x{1:X4})", NewMBAddress, NewMBAddress + 1);
							AddressStep = 2;
							break;
						}
					default:
						{
							row[4] = "Bool";
							row[5] = string.Format("[{0:D4}]  (0x{0:X4})", NewMBAddress);
							AddressStep = 1;
							break;
						}
				}
				// The grid index is the combo index, which matches ObjectType - 1 as used by the
				// import.
				AllBACnetDataGridViews[CBox_NewObjectType.SelectedIndex].Rows.Add(row);

				//***** 更新 AllBACnetObject[] 結構 *****
				AllBACnetObject[AllBACnetObjectCount] = new BACnetObjectInfo();
				AllBACnetObject[AllBACnetObjectCount].ObjectType = CBox_NewObjectType.SelectedIndex + 1;
				// The row just added stands before the entry row, at the index shown in row[1].
				AllBACnetObject[AllBACnetObjectCount].ObjectIndex = AllBACnetDataGridViews[CBox_NewObjectType.SelectedIndex].Rows.Count - 2;
				AllBACnetObject[AllBACnetObjectCount].MBRegType = CBox_NewMBRegister.SelectedIndex + 1;
				AllBACnetObject[AllBACnetObjectCount].MBRegAddress = NewMBAddress;
				AllBACnetObject[AllBACnetObjectCount].ValueFormat = CBox_NewObjectFormat.SelectedIndex + 1;
				AllBACnetObjectCount++;

				// 為批次新增物件準備新地址
				NewMBAddress += AddressStep;
			}
		}
	}
}
