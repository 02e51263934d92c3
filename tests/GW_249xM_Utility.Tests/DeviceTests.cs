/*
 * Tests Form_Main's Modbus device list and the dialog that edits one device with its command rows.
 * Click calls the device grid's cell-click handler with a cell position and the responses the test
 * gives, in order. Fill, AddCommand and Save act inside the device dialog. After each dialog the
 * tests read the device row back through CsvTests.Row and check ModbusTotalDeviceCount. The delete
 * test also checks the exported device and command sections.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GW_249xM_Utility.Tests
{
    public class DeviceTests
    {
        static DataGridView Devices(Form_Main main)
        {
            return Ui.Get<DataGridView>(main, "DataGridView_ModbusDevices");
        }

        /// <summary>Clicks a cell of the device list and answers what comes up.</summary>
        static void Click(Form_Main main, int column, int row, params Action<Form>[] answers)
        {
            Ui.Run(() => Ui.Call(main, "DataGridView_ModbusDevices_CellClick", new DataGridViewCellEventArgs(column, row)), answers);
        }

        static void Fill(Form dialog, string name, string id, string ip)
        {
            Ui.Get<TextBox>(dialog, "TBox_ModuleName").Text = name;
            Ui.Get<TextBox>(dialog, "TBox_ModuleID").Text = id;
            // A null IP leaves the IP box untouched, as suits the 2492 model, where it is hidden.
            if (ip != null)
                Ui.Get<TextBox>(dialog, "TBox_ModuleIP").Text = ip;
        }

        static DataGridView Commands(Form dialog)
        {
            return Ui.Get<DataGridView>(dialog, "DataGridView_ModbusCommands");
        }

        /// <summary>Adds a command row, then types its start and length as the user does.</summary>
        static DataGridViewRow AddCommand(Form dialog, string type, string start, string length)
        {
            DataGridView grid = Commands(dialog);
            // Rows.Add with one value fills only the register-type column; the returned index
            // picks the new row.
            DataGridViewRow row = grid.Rows[grid.Rows.Add(type)];
            // Setting start and then length fills the range in column 3, which callers read from
            // the returned row.
            row.Cells[1].Value = start;
            row.Cells[2].Value = length;
            return row;
        }

        static void Save(Form dialog)
        {
            Ui.Get<Button>(dialog, "BTN_OK").PerformClick();
        }

        [Fact]
        public void AddAndEditDevicesWithTheirCommands()
        {
            using (Form_Main main = Ui.NewMain())
            {
                // The 2493 model shows the IP box in the device dialog.
                Ui.Get<RadioButton>(main, "radioButton_2493").Checked = true;
                // Row 0 is the empty list's entry row, so this click opens the dialog for a new
                // device.
                Click(main, 0, 0, dialog =>
                {
                    Assert.True(Ui.Get<TextBox>(dialog, "TBox_ModuleIP").Visible);
                    Fill(dialog, "Meter", "1", "192.0.2.10");
                    // Length 10 from 100 ends at 100 + 10 − 1 = 109, which is 0x6D; length 4 from
                    // 200 ends at 203, 0xCB.
                    Assert.Equal("[0100:0109]  (0x0064:0x006D)", AddCommand(dialog, "Holding Register(4X)", "100", "10").Cells[3].Value);
                    Assert.Equal("[0200:0203]  (0x00C8:0x00CB)", AddCommand(dialog, "Holding Register(4X)", "200", "4").Cells[3].Value);
                    Save(dialog);
                });
                Assert.Equal(new[] { "Meter", "1", "192.0.2.10", "", "", "", "10/4" }, CsvTests.Row(Devices(main), 0));
                Assert.Equal(1, main.ModbusTotalDeviceCount);

                // Clicking column 1 of the new entry row also opens a dialog for a new device.
                Click(main, 1, 1, dialog =>
                {
                    Fill(dialog, "Valve", "7", "192.0.2.11");
                    DataGridView grid = Commands(dialog);
                    // Typing into the commands grid's entry row creates the command; type and
                    // length set afterwards still update the range, so 8 coils from 0 end at 7.
                    Ui.Type(grid, 0, 1, "0");
                    grid.Rows[0].Cells[0].Value = "Coil Output(0X)";
                    grid.Rows[0].Cells[2].Value = "8";
                    Assert.Equal("[0000:0007]  (0x0000:0x0007)", grid.Rows[0].Cells[3].Value);
                    Save(dialog);
                });
                Assert.Equal(new[] { "Valve", "7", "192.0.2.11", "8", "", "", "" }, CsvTests.Row(Devices(main), 1));
                Assert.Equal(2, main.ModbusTotalDeviceCount);

                Click(main, 0, 0, dialog =>
                {
                    Assert.Equal("Meter", Ui.Get<TextBox>(dialog, "TBox_ModuleName").Text);
                    Assert.Equal("1", Ui.Get<TextBox>(dialog, "TBox_ModuleID").Text);
                    Assert.Equal("192.0.2.10", Ui.Get<TextBox>(dialog, "TBox_ModuleIP").Text);
                    DataGridView grid = Commands(dialog);
                    // The reopened dialog holds both saved commands plus an entry row.
                    Assert.Equal(3, grid.Rows.Count);
                    Assert.Equal(new object[] { "Holding Register(4X)", "200", "4" }, grid.Rows.Cast<DataGridViewRow>().ElementAt(1).Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value));
                    Assert.Contains("0200:0203", (string)grid.Rows[1].Cells[3].Value);
                    grid.Rows[1].Cells[2].Value = "6";
                    Save(dialog);
                });
                // Only the second length changes, from 4 to 6; the count stays 2 because an
                // existing device was edited.
                Assert.Equal("10/6", CsvTests.Row(Devices(main), 0)[6]);
                Assert.Equal(2, main.ModbusTotalDeviceCount);

                Click(main, 0, 0, dialog =>
                {
                    Fill(dialog, "Changed", "9", "192.0.2.99");
                    Commands(dialog).Rows[0].Cells[2].Value = "1";
                    // BTN_Exit discards both the header edits and the length change.
                    Ui.Get<Button>(dialog, "BTN_Exit").PerformClick();
                });
                Assert.Equal(new[] { "Meter", "1", "192.0.2.10", "", "", "", "10/6" }, CsvTests.Row(Devices(main), 0));
            }
        }

        [Fact]
        public void DialogKeepsOpenOnBadIdOrIpAndMarksLongCommands()
        {
            using (Form_Main main = Ui.NewMain())
            {
                string[] messages = Ui.Run(() => Ui.Call(main, "DataGridView_ModbusDevices_CellClick", new DataGridViewCellEventArgs(0, 0)),
                    dialog =>
                    {
                        Assert.False(Ui.Get<TextBox>(dialog, "TBox_ModuleIP").Visible);
                        // An ID that isn't a number stops the save with a ModbusID error, and the
                        // next answer works on the dialog again.
                        Fill(dialog, "Pump", "x", null);
                        Save(dialog);
                    },
                    Ui.Press("OK"),
                    dialog =>
                    {
                        // Length 65 is over the limit of 64, so the cell turns red and no range is
                        // shown; 64 from 0 ends at 63, 0x3F.
                        DataGridViewRow row = AddCommand(dialog, "Input Register(3X)", "0", "65");
                        Assert.Equal(Color.Red, row.Cells[2].Style.BackColor);
                        Assert.Null(row.Cells[3].Value);
                        row.Cells[2].Value = "64";
                        Assert.Equal("[0000:0063]  (0x0000:0x003F)", row.Cells[3].Value);
                        Ui.Get<TextBox>(dialog, "TBox_ModuleID").Text = "3";
                        Save(dialog);
                    },
                    Ui.Press("OK")).ToArray();
                Assert.StartsWith("ModbusID error!!", messages[0]);
                Assert.StartsWith("The \"Length\" field is larger than 64.", messages[1]);
                string[] pump = CsvTests.Row(Devices(main), 0);
                // An input-register length lands in column 5.
                Assert.Equal(new[] { "Pump", "3", "64" }, new[] { pump[0], pump[1], pump[5] });
                Assert.Equal(1, main.ModbusTotalDeviceCount);

                // A failed save, then "Close without Saving", leaves the device as it was.
                messages = Ui.Run(() => Ui.Call(main, "DataGridView_ModbusDevices_CellClick", new DataGridViewCellEventArgs(0, 0)),
                    dialog =>
                    {
                        Fill(dialog, "Changed", "x", null);
                        // The new command follows the one saved earlier, so clearing its type is
                        // reported as the 2 row, counted from 1.
                        AddCommand(dialog, "Coil Output(0X)", "1", "2").Cells[0].Value = null;
                        Save(dialog);
                    },
                    Ui.Press("OK"),
                    dialog =>
                    {
                        Ui.Get<TextBox>(dialog, "TBox_ModuleID").Text = "4";
                        Save(dialog);
                    },
                    Ui.Press("OK"),
                    dialog => Ui.Get<Button>(dialog, "BTN_Exit").PerformClick()).ToArray();
                Assert.StartsWith("ModbusID error!!", messages[0]);
                Assert.StartsWith("The \"Register Type\" or \"Reg. Start Address\" or \"Reg. Length\" of the 2 row", messages[1]);
                // The device row equals the one saved before, so the failed saves changed nothing.
                Assert.Equal(pump, CsvTests.Row(Devices(main), 0));

                Ui.Get<RadioButton>(main, "radioButton_2493").Checked = true;
                messages = Ui.Run(() => Ui.Call(main, "DataGridView_ModbusDevices_CellClick", new DataGridViewCellEventArgs(0, 1)),
                    dialog =>
                    {
                        // 300 is past 255, so the IP is refused; after Exit the count is still 1,
                        // with the device and entry row.
                        Fill(dialog, "Meter", "1", "300.1.1.1");
                        Save(dialog);
                    },
                    Ui.Press("OK"),
                    dialog => Ui.Get<Button>(dialog, "BTN_Exit").PerformClick()).ToArray();
                Assert.Equal("The \"Module IP\" is incorrect IP value.\nPlease check again.", messages.Single());
                Assert.Equal(1, main.ModbusTotalDeviceCount);
                Assert.Equal(2, Devices(main).Rows.Count);
            }
        }

        [Fact]
        public void DeleteCommandAndDevice()
        {
            using (Form_Main main = Ui.NewMain())
            {
                CsvTests.Import(main, CsvTests.Sample2493);
                Click(main, 0, 0, dialog =>
                {
                    // Column 4 is the command delete cell; deleting command 0 leaves the 200/4
                    // command and the entry row.
                    Ui.Call(dialog, "DataGridView_ModbusCommands_CellContentClick", new DataGridViewCellEventArgs(4, 0));
                    Assert.Equal(2, Commands(dialog).Rows.Count);
                    // A blank coil row is added and then deleted, so two rows remain.
                    Commands(dialog).Rows.Add("Coil Output(0X)");
                    Ui.Call(dialog, "DataGridView_ModbusCommands_CellContentClick", new DataGridViewCellEventArgs(4, 1));
                    Assert.Equal(2, Commands(dialog).Rows.Count);
                    Save(dialog);
                }, Ui.Press("OK"), Ui.Press("OK"));
                // Only the 200/4 command is left, so column 6 shows 4.
                Assert.Equal("4", CsvTests.Row(Devices(main), 0)[6]);

                // Row −1 is the column header, and clicking it opens nothing; column 7 is the
                // device delete cell, and Cancel keeps both devices.
                Click(main, 7, -1);
                Click(main, 7, 0, Ui.Press("Cancel"));
                Assert.Equal(2, main.ModbusTotalDeviceCount);
                Click(main, 7, 0, Ui.Press("OK"));
                Assert.Equal(1, main.ModbusTotalDeviceCount);
                // Valve moves up to row 0 once Meter is gone.
                Assert.Equal("Valve", CsvTests.Row(Devices(main), 0)[0]);

                string message;
                string[] lines = CsvTests.Export(main, out message);
                // The totals now count one device and one command, while the sample's retry,
                // timeout and interval remain.
                Assert.Equal("*,1,1,1,500,1000,,,", lines[12]);
                Assert.Equal(new[] { "*,0,7,Valve,192.0.2.11,,,", "#,,,,,,,," }, lines.Skip(16).Take(2));
                // Valve's command row now starts with device 0, its new position.
                Assert.Equal(new[] { "*,0,7,1,0,8,,,", "#,,,,,,,," }, lines.Skip(20).Take(2));
            }
        }
    }
}
