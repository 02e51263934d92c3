/*
 * Opens Form_Main and checks its starting state. The Modbus device grid and each of the nine
 * BACnet object grids must hold exactly one row, with a Bitmap in one fixed cell and a set text
 * color in another, and three combo boxes must show their default texts.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace GW_249xM_Utility.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithEntryRowsAndFirstItems()
        {
            using (Form_Main main = Ui.NewMain())
            {
                DataGridView devices = Ui.Get<DataGridView>(main, "DataGridView_ModbusDevices");
                Assert.Equal(1, devices.Rows.Count);
                Assert.IsType<Bitmap>(devices.Rows[0].Cells[7].Value);
                Assert.NotEqual(Color.Empty, devices.Rows[0].Cells[0].InheritedStyle.ForeColor);
                // Each grid's field name is DataGridView_BACnet plus the type code, so a missing
                // field makes Ui.Get throw.
                foreach (string type in new[] { "AI", "AO", "AV", "BI", "BO", "BV", "MI", "MO", "MV" })
                {
                    DataGridView grid = Ui.Get<DataGridView>(main, "DataGridView_BACnet" + type);
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.IsType<Bitmap>(grid.Rows[0].Cells[6].Value);
                    Assert.NotEqual(Color.Empty, grid.Rows[0].Cells[3].InheritedStyle.ForeColor);
                }
                Assert.Equal("115200", Ui.Get<ComboBox>(main, "CBox_BaudRate").Text);
                Assert.Equal("AI", Ui.Get<ComboBox>(main, "CBox_NewObjectType").Text);
                Assert.Equal("Bool", Ui.Get<ComboBox>(main, "CBox_NewObjectFormat").Text);
            }
        }
    }
}
