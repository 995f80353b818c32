using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TortadorSat1Programmer;
using Xunit;

namespace TortadorSat1.Tests
{
    public class ProgramTests
    {
        // The form's designer controls are private: tests reach them by name.
        static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Job P1: the window opens, lists the serial ports and offers 9600 baud.
        [Fact]
        public void WindowListsPortsAndBaud()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Application.DoEvents();
                ComboBox ports = Field<ComboBox>(form, "comboBoxComport");
                Assert.Equal(SerialPort.GetPortNames(), ports.Items.Cast<string>().ToArray());
                Assert.Equal("9600", Field<ComboBox>(form, "comboBoxSwLoadBaud").Text);
            }
        }
    }
}
