/*
 * Checks how Form_Main validates its text boxes. A gateway octet that is over range or not an
 * integer raises a message box, which Ui.Run answers, and turns the box red until a valid value is
 * typed. The timeout and polling interval fields are set directly, outside Ui.Run, and a value
 * under 100 turns them red and shows an error label.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GW_249xM_Utility.Tests
{
    public class FieldCheckTests
    {
        [Fact]
        public void OctetBoxTurnsRedOverRangeAndWhiteWhenFixed()
        {
            using (Form_Main main = Ui.NewMain())
            {
                TextBox box = Ui.Get<TextBox>(main, "TBox_Gateway3");
                // Ui.Run presses OK on the message box and returns its text; Single fails if the
                // bad value raised no message box or more than one.
                string message = Ui.Run(() => box.Text = "300", Ui.Press("OK")).Single();
                Assert.Equal("The value 300 is not a correct value.\nPlease check again.", message);
                Assert.Equal(Color.Red, box.BackColor);
                // With no answers given, an empty list means a valid value raised no message box.
                Assert.Empty(Ui.Run(() => box.Text = "192"));
                Assert.Equal(Color.White, box.BackColor);

                // A non-number gets the integer message rather than the range message.
                message = Ui.Run(() => box.Text = "x", Ui.Press("OK")).Single();
                Assert.Equal("The text is x not a correct integer value.\nPlease check again.", message);
                Assert.Equal(Color.Red, box.BackColor);
            }
        }

        [Fact]
        public void TimeoutAndPollingIntervalUnder100ShowTheirErrors()
        {
            using (Form_Main main = Ui.NewMain())
            {
                TextBox timeout = Ui.Get<TextBox>(main, "TBox_ModbusTimeout");
                Label timeoutError = Ui.Get<Label>(main, "Label_TimeoutError");
                Label retry = Ui.Get<Label>(main, "label_ModbusRetry");
                ComboBox retryBox = Ui.Get<ComboBox>(main, "CBox_ModbusRetry");

                timeout.Text = "50";
                Assert.Equal(Color.Red, timeout.BackColor);
                Assert.True(timeoutError.Visible);
                // A visible timeout error moves the retry label and combo box 200 pixels to the
                // right, from x 259 to 459 and from 305 to 505.
                Assert.Equal(new Point(459, 16), retry.Location);
                Assert.Equal(new Point(505, 12), retryBox.Location);

                timeout.Text = "500";
                Assert.Equal(Color.White, timeout.BackColor);
                Assert.False(timeoutError.Visible);
                Assert.Equal(new Point(259, 16), retry.Location);
                Assert.Equal(new Point(305, 12), retryBox.Location);

                TextBox interval = Ui.Get<TextBox>(main, "TBox_PollingInterval");
                interval.Text = "50";
                Assert.Equal(Color.Red, interval.BackColor);
                Assert.True(Ui.Get<Label>(main, "Label_PollError").Visible);
                // The polling interval has its own error label, and the timeout label stays
                // hidden.
                Assert.False(timeoutError.Visible);
            }
        }
    }
}
