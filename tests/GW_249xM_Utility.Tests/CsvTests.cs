/*
 * Exercises CSV import and export of Form_Main's whole configuration: network and serial settings,
 * Modbus devices with their commands, the model choice and BACnet objects. Sample2493 is the
 * reference file. TempFile gives each file a fresh folder, and Import and Export drive the File
 * menu items, with Export reading back what was written. Row flattens a grid row to strings, so
 * tests here and in the other test classes compare rows as plain arrays. The round-trip test holds
 * the exporter to the sample line for line, so both directions must keep the sample's layout.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GW_249xM_Utility.Tests
{
    public class CsvTests
    {
        /// <summary>
        /// Lines starting with # are headers or empty section ends, and lines starting with * carry
        /// data. DevTotal 2 and InstTotal 3 match the two device rows and three command rows. A
        /// command row starts with its device's position, 0 for Meter and 1 for Valve, then its
        /// slave ID. In object rows, 1 is AI and 5 is BO, FC 3 and 1 are holding register and coil,
        /// and format 6 is Float.
        /// </summary>
        internal const string Sample2493 =
@"#,config,Ver,BACnetID,,,,,,
*,2493,200,12345,,
#,Ethernet,,,
#,IP,Mask,Gateway,,,
*,192.0.2.50,255.255.255.0,192.0.2.254,
#,,,,,,,,
#,SerialPort,,,,,,,
#,PortNO,BaudRate,DataBit,Parity,StopBit,,,
*,0,9600,8,Even,1,,,
#,,,,,,,,
#,Modbus,,,,,,,
#,DevTotal,InstTotal,Retry,Timeout,Interval,,,
*,2,3,1,500,1000,,,
#,,,,,,,,
#,ModbusDevice,,,,,,
#,PortNo,ModbusSlaveID,ModuleName,IP,,,
*,0,1,Meter,192.0.2.10,,,
*,0,7,Valve,192.0.2.11,,,
#,,,,,,,,
#,ModbusCommands,,,,,,
#,No,ID,FC,StartAddr,Length,,,,
*,0,1,3,100,10,,,
*,0,1,3,200,4,,,
*,1,7,1,0,8,,,
#,,,,,,,,
#,BACnetObjs,,,,,
#,OBJ,NO,FC,StartAddr,Format,Index,,,
*,1,0,3,100,6,1,,
*,1,1,3,102,6,1,,
*,5,0,1,0,1,1,,
#,,,,,,,,
";

        internal static string TempFile(string name, string content = null)
        {
            // A new GUID folder per call lets files share a name such as bad.csv without
            // overwriting one another; "N" gives 32 digits with no hyphens.
            string dir = Path.Combine(Path.GetTempPath(), "gw249x-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            // With no content only the path is returned, for a file that an export is to create.
            if (content != null)
                File.WriteAllText(path, content);
            return path;
        }

        internal static void Import(Form_Main main, string content)
        {
            string path = TempFile("in.csv", content);
            Ui.Run(Ui.Get<ToolStripMenuItem>(main, "importCSVFileToolStripMenuItem").PerformClick, Ui.File(path));
        }

        /// <summary>Exports through the menu; returns the written lines and the message shown.</summary>
        internal static string[] Export(Form_Main main, out string message)
        {
            string path = TempFile("out.csv");
            // Single makes the helper fail unless exactly one message comes back.
            message = Ui.Run(Ui.Get<ToolStripMenuItem>(main, "exportCSVFileToolStripMenuItem").PerformClick,
                Ui.File(path), Ui.Press("OK")).Single();
            return File.ReadAllLines(path);
        }

        internal static string[] Row(DataGridView grid, int row)
        {
            // The last column is dropped, and Convert.ToString turns null cells into empty
            // strings, so unset cells compare equal to "".
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Take(grid.ColumnCount - 1)
                .Select(c => Convert.ToString(c.Value)).ToArray();
        }

        static string Text(Form_Main main, string name)
        {
            return Ui.Get<Control>(main, name).Text;
        }

        [Fact]
        public void ImportFillsSettingsDevicesModelAndObjectGrids()
        {
            using (Form_Main main = Ui.NewMain())
            {
                Import(main, Sample2493);

                // The twelve octet boxes are read in order and compared with the sample's IP, mask
                // and gateway split into numbers.
                string[] octets = "IP1 IP2 IP3 IP4 Mask1 Mask2 Mask3 Mask4 Gateway1 Gateway2 Gateway3 Gateway4".Split(' ')
                    .Select(n => Text(main, "TBox_" + n)).ToArray();
                Assert.Equal("192 0 2 50 255 255 255 0 192 0 2 254".Split(' '), octets);
                Assert.Equal("9600", Text(main, "CBox_BaudRate"));
                Assert.Equal("8", Text(main, "CBox_DataBit"));
                Assert.Equal("Even", Text(main, "CBox_Parity"));
                Assert.Equal("1", Text(main, "CBox_StopBit"));
                // Retry 1 in the sample selects the combo entry at index 1.
                Assert.Equal(1, Ui.Get<ComboBox>(main, "CBox_ModbusRetry").SelectedIndex);
                Assert.Equal("500", Text(main, "TBox_ModbusTimeout"));
                Assert.Equal("1000", Text(main, "TBox_PollingInterval"));

                DataGridView devices = Ui.Get<DataGridView>(main, "DataGridView_ModbusDevices");
                Assert.Equal(3, devices.Rows.Count);
                // Command lengths land in a column by function code: Meter's two holding-register
                // commands show as "10/4" in column 6, and Valve's coil command as "8" in column
                // 3.
                Assert.Equal(new[] { "Meter", "1", "192.0.2.10", "", "", "", "10/4" }, Row(devices, 0));
                Assert.Equal(new[] { "Valve", "7", "192.0.2.11", "8", "", "", "" }, Row(devices, 1));
                // The 2493 in the config line checks the 2493 radio button.
                Assert.True(Ui.Get<RadioButton>(main, "radioButton_2493").Checked);
                Assert.False(Ui.Get<RadioButton>(main, "radioButton_2492").Checked);

                DataGridView ai = Ui.Get<DataGridView>(main, "DataGridView_BACnetAI");
                Assert.Equal(3, ai.Rows.Count);
                // The imported address stays as written, "100", while the range is zero-padded;
                // Float takes two registers.
                Assert.Equal(new[] { "AI", "0", "Holding Register(4X)", "100", "Float", "[0100:0101]  (0x0064:0x0065)" }, Row(ai, 0));
                Assert.Equal(new[] { "AI", "1", "Holding Register(4X)", "102", "Float", "[0102:0103]  (0x0066:0x0067)" }, Row(ai, 1));
                DataGridView bo = Ui.Get<DataGridView>(main, "DataGridView_BACnetBO");
                Assert.Equal(2, bo.Rows.Count);
                Assert.Equal(new[] { "BO", "0", "Coil Output(0X)", "0", "Bool", "[0000]  (0x0000)" }, Row(bo, 0));
                // The other seven types get no objects, only their entry row.
                foreach (string type in new[] { "AO", "AV", "BI", "BV", "MI", "MO", "MV" })
                    Assert.Equal(1, Ui.Get<DataGridView>(main, "DataGridView_BACnet" + type).Rows.Count);

                // A file may end with its last object row.
                Import(main, Sample2493.Remove(Sample2493.LastIndexOf("#,,,,,,,,")));
                // LastIndexOf finds the closing separator and Remove cuts from there on, so the BO
                // row is the file's final line, and it still loads.
                Assert.Equal(new[] { "BO", "0", "Coil Output(0X)", "0", "Bool", "[0000]  (0x0000)" }, Row(bo, 0));
            }
        }

        [Fact]
        public void ImportRejectsFileWithoutConfigHeaderOrWithBadSections()
        {
            using (Form_Main main = Ui.NewMain())
            {
                // Only the section name in the first line changes, yet the whole file is refused.
                string path = TempFile("bad.csv", Sample2493.Replace("#,config,", "#,settings,"));
                string message = Ui.Run(Ui.Get<ToolStripMenuItem>(main, "importCSVFileToolStripMenuItem").PerformClick,
                    Ui.File(path), Ui.Press("OK")).Single();
                Assert.StartsWith("CSV file error!!", message);
                // Nothing is applied from a refused file: the last IP box keeps its earlier value,
                // 100, and the device grid holds only its entry row.
                Assert.Equal("100", Text(main, "TBox_IP4"));
                Assert.Equal(1, Ui.Get<DataGridView>(main, "DataGridView_ModbusDevices").Rows.Count);

                // The file is also refused when it is empty, when the serial data line lacks its
                // leading *, or when the device total isn't a number.
                foreach (string bad in new[] { "", Sample2493.Replace("*,0,9600,", "0,9600,"), Sample2493.Replace("*,2,3,1,", "*,x,3,1,") })
                {
                    path = TempFile("bad.csv", bad);
                    message = Ui.Run(Ui.Get<ToolStripMenuItem>(main, "importCSVFileToolStripMenuItem").PerformClick,
                        Ui.File(path), Ui.Press("OK")).Single();
                    Assert.StartsWith("CSV file error!!", message);
                }
            }
        }

        [Fact]
        public void ExportAfterImportWritesTheSameLines()
        {
            using (Form_Main main = Ui.NewMain())
            {
                Import(main, Sample2493);
                // Import leaves the BACnet ID box at 1, as the model test's export shows, so 12345
                // is typed in to match the sample.
                Ui.Get<TextBox>(main, "TBox_BACnetID").Text = "12345";
                string message;
                string[] lines = Export(main, out message);
                // Dropping carriage returns and the final newline turns the sample into the exact
                // lines that ReadAllLines returns, whatever line endings the source holds.
                Assert.Equal(Sample2493.Replace("\r", "").TrimEnd('\n').Split('\n'), lines);
                Assert.Equal("The GW-2493M configuration file was exported successfully.", message);
            }
        }

        [Fact]
        public void ExportStopsOnBadBACnetIdOrOctet()
        {
            using (Form_Main main = Ui.NewMain())
            {
                ToolStripMenuItem export = Ui.Get<ToolStripMenuItem>(main, "exportCSVFileToolStripMenuItem");
                // 4194303 is one past the accepted top; 4194302 passes below.
                Ui.Get<TextBox>(main, "TBox_BACnetID").Text = "4194303";
                string message = Ui.Run(export.PerformClick, Ui.Press("OK")).Single();
                Assert.Contains("not between the valid range from 0 to 4194302", message);

                Ui.Get<TextBox>(main, "TBox_BACnetID").Text = "4194302";
                Ui.Run(() => Ui.Get<TextBox>(main, "TBox_Mask2").Text = "abc", Ui.Press("OK"));
                message = Ui.Run(export.PerformClick, Ui.Press("OK")).Single();
                // The message quotes the bad text and names the Mask field.
                Assert.Equal("The text(abc) in Mask field is not a correct integer value.\nPlease check again.", message);
            }
        }

        [Fact]
        public void ModelChoiceSwitchesSerialPortDeviceIpColumnAndExport()
        {
            using (Form_Main main = Ui.NewMain())
            {
                Import(main, Sample2493);
                DataGridView devices = Ui.Get<DataGridView>(main, "DataGridView_ModbusDevices");
                // The sample's 2493 model disables the serial settings and shows the device IP
                // column, column 2.
                Assert.False(Ui.Get<ComboBox>(main, "CBox_BaudRate").Enabled);
                Assert.True(devices.Columns[2].Visible);

                // Checking one model unchecks the other, enables the serial boxes and hides the IP
                // column.
                Ui.Get<RadioButton>(main, "radioButton_2492").Checked = true;
                Assert.False(Ui.Get<RadioButton>(main, "radioButton_2493").Checked);
                Assert.True(Ui.Get<ComboBox>(main, "CBox_StopBit").Enabled);
                Assert.False(devices.Columns[2].Visible);
                string message;
                string[] lines = Export(main, out message);
                // lines[1] now carries 2492, with BACnet ID 1 because import left that box alone.
                Assert.Equal("*,2492,200,1,,", lines[1]);
                // For 2492 the device header and rows lose the IP field, leaving an empty trailing
                // field in its place.
                Assert.Equal(new[] { "#,PortNo,ModbusSlaveID,ModuleName,,,,", "*,0,1,Meter,,,,", "*,0,7,Valve,,,," }, lines.Skip(15).Take(3));
                Assert.Equal("The GW-2492M configuration file was exported successfully.", message);

                Ui.Get<RadioButton>(main, "radioButton_2493").Checked = true;
                Assert.False(Ui.Get<RadioButton>(main, "radioButton_2492").Checked);
                Assert.False(Ui.Get<ComboBox>(main, "CBox_Parity").Enabled);
                Assert.True(devices.Columns[2].Visible);
                lines = Export(main, out message);
                Assert.Equal("*,2493,200,1,,", lines[1]);
                // Switching back writes Valve's IP again, so the value was kept while hidden.
                Assert.Equal("*,0,7,Valve,192.0.2.11,,,", lines[17]);
            }
        }
    }
}
