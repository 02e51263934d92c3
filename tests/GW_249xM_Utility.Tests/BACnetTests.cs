/*
 * Drives Form_Main's BACnet object pages as a user would: it fills the creation controls and
 * presses Create, types into a grid's entry row, or clicks a row's delete cell. It then checks the
 * grid rows and the lines that CSV export writes. Rows and export output are read back through
 * CsvTests.Row and CsvTests.Export. Each test builds and disposes its own Form_Main, so no state
 * carries between tests.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GW_249xM_Utility.Tests
{
    public class BACnetTests
    {
        static DataGridView Grid(Form_Main main, string type)
        {
            return Ui.Get<DataGridView>(main, "DataGridView_BACnet" + type);
        }

        static void Choose(Form_Main main, string type, string count, string register, string format, string start)
        {
            // The creation tab is selected first; each later call overwrites all five values.
            Ui.Get<TabControl>(main, "tabControl1").SelectedTab = Ui.Get<TabPage>(main, "tabPage2");
            Ui.Get<ComboBox>(main, "CBox_NewObjectType").SelectedItem = type;
            Ui.Get<TextBox>(main, "TBox_NewObjectCount").Text = count;
            Ui.Get<ComboBox>(main, "CBox_NewMBRegister").SelectedItem = register;
            Ui.Get<ComboBox>(main, "CBox_NewObjectFormat").SelectedItem = format;
            Ui.Get<TextBox>(main, "TBox_NewMBStartAddress").Text = start;
        }

        [Fact]
        public void CreateAppendsNumberedObjectsWithConsecutiveAddresses()
        {
            using (Form_Main main = Ui.NewMain())
            {
                Button create = Ui.Get<Button>(main, "BTN_CreateNewObject");
                Choose(main, "AO", "3", "Holding Register(4X)", "Uint32", "100");
                // Three Uint32 objects take two registers each from 100, so they span 100 to 105;
                // 105 is 0x69, zero-padded to four digits.
                Assert.Equal("0105  (0x0069)", Ui.Get<TextBox>(main, "TBox_NewMBEndAddress").Text);
                create.PerformClick();
                DataGridView ao = Grid(main, "AO");
                // Three objects plus the grid's empty entry row make four rows; object 2 starts at
                // 100 + 2 × 2 = 104.
                Assert.Equal(4, ao.Rows.Count);
                Assert.Equal(new[] { "AO", "0", "Holding Register(4X)", "0100", "Uint32", "[0100:0101]  (0x0064:0x0065)" }, CsvTests.Row(ao, 0));
                Assert.Equal(new[] { "AO", "2", "Holding Register(4X)", "0104", "Uint32", "[0104:0105]  (0x0068:0x0069)" }, CsvTests.Row(ao, 2));

                // The second batch keeps numbering at 3, while its Bool addresses start at the new
                // start, 7, one register each.
                Choose(main, "AO", "2", "Coil Output(0X)", "Bool", "7");
                create.PerformClick();
                Assert.Equal(new[] { "AO", "3", "Coil Output(0X)", "0007", "Bool", "[0007]  (0x0007)" }, CsvTests.Row(ao, 3));
                Assert.Equal(new[] { "AO", "4", "Coil Output(0X)", "0008", "Bool", "[0008]  (0x0008)" }, CsvTests.Row(ao, 4));

                // A count that isn't a number brings up an error box; a count of 0 then passes
                // silently and adds no rows.
                Choose(main, "AO", "x", "Coil Output(0X)", "Bool", "7");
                Assert.StartsWith("Input Error!!", Ui.Run(create.PerformClick, Ui.Press("OK")).Single());
                Choose(main, "AO", "0", "Coil Output(0X)", "Bool", "7");
                create.PerformClick();
                Assert.Equal(6, ao.Rows.Count);

                string message;
                string[] lines = CsvTests.Export(main, out message);
                Assert.Equal(new[] { "*,2,0,3,100,4,1,,", "*,2,1,3,102,4,1,,", "*,2,2,3,104,4,1,,", "*,2,3,1,7,1,1,,", "*,2,4,1,8,1,1,,", "#,,,,,,,," },
                    lines.Skip(22));

                // Creation stops at MAX_BACNET_OBJECT_COUNT objects in all; here one more fits.
                main.AllBACnetObjectCount = Form_Main.MAX_BACNET_OBJECT_COUNT - 1;
                // Assigning the counter overrides the tally of the five AO objects, so of three BI
                // objects only one is made, plus the entry row.
                Choose(main, "BI", "3", "Coil Output(0X)", "Bool", "0");
                create.PerformClick();
                Assert.Equal(2, Grid(main, "BI").Rows.Count);
            }
        }

        [Fact]
        public void EntryRowTakesTheGridsTypeAndRangeFollowsFormat()
        {
            using (Form_Main main = Ui.NewMain())
            {
                Ui.Get<TabControl>(main, "tabControl1").SelectedTab = Ui.Get<TabPage>(main, "tabPage2");
                Ui.Get<TabControl>(main, "tabControl2").SelectedTab = Ui.Get<TabPage>(main, "tabPage6");
                DataGridView av = Grid(main, "AV");
                // A start address typed into the entry row turns it into an object and adds a new
                // entry row; doing it again gives two objects.
                Ui.Type(av, 0, 3, "40");
                Ui.Type(av, 1, 3, "40");
                Assert.Equal(3, av.Rows.Count);
                // The register column is skipped as unset; the type comes from the grid itself and
                // the index is stored as an int.
                Assert.Equal(new object[] { "AV", 1, "40" }, av.Rows[1].Cells.Cast<DataGridViewCell>().Take(4).Where(c => c.ColumnIndex != 2).Select(c => c.Value));

                DataGridViewRow row = av.Rows[0];
                row.Cells[2].Value = "Holding Register(4X)";
                // Uint32, Int32 and Float take two registers, so 40 spans 40 to 41 (0x28 to 0x29);
                // the next three formats take one.
                foreach (string format in new[] { "Uint32", "Int32", "Float" })
                {
                    row.Cells[4].Value = format;
                    Assert.Equal("[0040:0041]  (0x0028:0x0029)", row.Cells[5].Value);
                }
                foreach (string format in new[] { "Bool", "Uint16", "Int16" })
                {
                    row.Cells[4].Value = format;
                    Assert.Equal("[0040]  (0x0028)", row.Cells[5].Value);
                }
                row.Cells[4].Value = "Uint32";
                // Changing only the address recomputes the range: 41 to 42, and 42 is 0x2A.
                row.Cells[3].Value = "41";
                Assert.Equal("[0041:0042]  (0x0029:0x002A)", row.Cells[5].Value);

                av.Rows[1].Cells[2].Value = "Input Status(1X)";
                av.Rows[1].Cells[4].Value = "Bool";
                string message;
                string[] lines = CsvTests.Export(main, out message);
                // AV is written as 3 and Input Status(1X) as 2, in grid order.
                Assert.Equal(new[] { "*,3,0,3,41,4,1,,", "*,3,1,2,40,1,1,,", "#,,,,,,,," }, lines.Skip(22));

                row.Cells[3].Value = "4x";
                ToolStripMenuItem export = Ui.Get<ToolStripMenuItem>(main, "exportCSVFileToolStripMenuItem");
                Assert.StartsWith("MB. Address error!!", Ui.Run(export.PerformClick, Ui.Press("OK")).Single());

                // An object whose format was chosen in the entry row, with no address yet.
                row.Cells[3].Value = "41";
                // Choosing a format in the entry row also creates an object, one with no address,
                // and export rejects it the same way.
                Ui.Type(av, 2, 4, "Bool");
                Assert.Equal(4, av.Rows.Count);
                Assert.StartsWith("MB. Address error!!", Ui.Run(export.PerformClick, Ui.Press("OK")).Single());
            }
        }

        [Fact]
        public void DeleteAsksThenRenumbersTheGrid()
        {
            using (Form_Main main = Ui.NewMain())
            {
                // Three Int16 input registers from 10 take addresses 10, 11 and 12; column 6 below
                // is the delete cell.
                Choose(main, "MV", "3", "Input Register(3X)", "Int16", "10");
                Ui.Get<Button>(main, "BTN_CreateNewObject").PerformClick();
                DataGridView mv = Grid(main, "MV");
                DataGridViewCellEventArgs first = new DataGridViewCellEventArgs(6, 0);

                // The handler named for AI is called for the MV grid; its question names MV, and
                // Cancel keeps all four rows.
                string question = Ui.Run(() => Ui.Call(main, "DataGridView_BACnetAI_CellContentClick", first, mv), Ui.Press("Cancel")).Single();
                Assert.Contains("ObjectType = MV", question);
                Assert.Equal(4, mv.Rows.Count);

                Ui.Run(() => Ui.Call(main, "DataGridView_BACnetAI_CellContentClick", first, mv), Ui.Press("OK"));
                Assert.Equal(3, mv.Rows.Count);
                // The remaining objects are renumbered 0 and 1 but keep addresses 11 and 12.
                Assert.Equal(new object[] { 0, "0011", 1, "0012" }, new[] { mv.Rows[0].Cells[1].Value, mv.Rows[0].Cells[3].Value, mv.Rows[1].Cells[1].Value, mv.Rows[1].Cells[3].Value });

                // Row 2 is now the entry row, so its delete cell asks nothing and removes nothing.
                Assert.Empty(Ui.Run(() => Ui.Call(main, "DataGridView_BACnetAI_CellContentClick", new DataGridViewCellEventArgs(6, 2), mv)));
                Assert.Equal(3, mv.Rows.Count);

                // An object typed into the entry row with no register yet.
                Ui.Get<TabControl>(main, "tabControl2").SelectedTab = (TabPage)mv.Parent;
                // Typing 20 makes row 2 an object with index 2 and no register, giving four rows;
                // the question shows the empty register, and OK brings the grid back to three
                // rows.
                Ui.Type(mv, 2, 3, "20");
                question = Ui.Run(() => Ui.Call(main, "DataGridView_BACnetAI_CellContentClick", new DataGridViewCellEventArgs(6, 2), mv), Ui.Press("OK")).Single();
                Assert.Contains("ObjectIndex=2\nModbus Register=\nStart Address = 20", question);
                Assert.Equal(3, mv.Rows.Count);
            }
        }
    }
}
