/*
 * Drives the programmer window through its private controls. Each test starts a StandIn unit on
 * its own port, picks that port in the ComPort box, presses a button with PerformClick, and then
 * reads the result text boxes and the debug log. Field reaches a designer control by name through
 * reflection. Click opens a window and presses one button, and CheckFirmware wraps Click with the
 * two firmware text-box checks. Unit options are strings handed to StandIn: usually two firmware
 * hex paths joined by a space, sometimes led by flags such as --type or --swload-status.
 */
using System.IO;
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

        /// <summary>
        /// Ends with a slash so file names can be appended directly. OldMainUnit keeps the shipped
        /// boot image but takes its main image from tests/data.
        /// </summary>
        static readonly string Firmware = Path.Combine(StandIn.Root, "TortadorSat1Programmer/firmware/");
        static readonly string GoodUnit = Firmware + "OM1_BOOTIMAGE_ONLY_V25.hex " + Firmware + "OM1_RS232_V28.hex";
        static readonly string OldMainUnit = Firmware + "OM1_BOOTIMAGE_ONLY_V25.hex " + Path.Combine(StandIn.Root, "tests/data/OM1_RS232_V27.hex");

        // Opens the window with the unit's port picked in the ComPort box, clicks the named
        // button and returns the form for its text boxes to be read.
        static Form1 Click(StandIn unit, string button)
        {
            Form1 form = new Form1();
            form.Show();
            // Lets the shown window process its pending messages before any of its controls are
            // touched.
            Application.DoEvents();
            Field<ComboBox>(form, "comboBoxComport").SelectedItem = unit.Port;
            Field<Button>(form, button).PerformClick();
            return form;
        }

        // The window opens, lists the serial ports and offers 9600 baud.
        [Fact]
        public void WindowListsPortsAndBaud()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Application.DoEvents();
                ComboBox ports = Field<ComboBox>(form, "comboBoxComport");
                // The listed ports must match the system's list item for item and in the same
                // order.
                Assert.Equal(SerialPort.GetPortNames(), ports.Items.Cast<string>().ToArray());
                Assert.Equal("9600", Field<ComboBox>(form, "comboBoxSwLoadBaud").Text);
            }
        }

        // A port that goes after the window has listed the ports leaves the picked port
        // as listed.
        [Fact]
        public void PickedPortStaysWhenAnEarlierPortGoes()
        {
            StandIn a = new StandIn(GoodUnit), b = new StandIn(GoodUnit);
            using (Form1 form = new Form1())
            {
                form.Show();
                Application.DoEvents();
                ComboBox ports = Field<ComboBox>(form, "comboBoxComport");
                // The unit listed earlier is closed and the other one is picked. The window filled
                // its list before the close, so the list still holds the closed port when the pick
                // is made.
                bool aFirst = ports.Items.IndexOf(a.Port) < ports.Items.IndexOf(b.Port);
                StandIn picked = aFirst ? b : a;
                (aFirst ? a : b).Dispose();
                ports.SelectedItem = picked.Port;
                Field<Button>(form, "buttonCheckFirmware").PerformClick();
                // The picked unit is closed only after the click, and the version box is read
                // after that.
                picked.Dispose();
                Assert.Equal(" Boot 2.5, Main 2.8", Field<TextBox>(form, "textBoxCurrentFwVersion").Text);
            }
        }

        // Clicks Check Firmware on the unit and compares the version and status boxes.
        static void CheckFirmware(string unitOptions, string versions, string status)
        {
            using (StandIn unit = new StandIn(unitOptions))
            using (Form1 form = Click(unit, "buttonCheckFirmware"))
            {
                Assert.Equal(versions, Field<TextBox>(form, "textBoxCurrentFwVersion").Text);
                Assert.Equal(status, Field<TextBox>(form, "textBoxFwStatus").Text);
            }
        }

        // Check Firmware on a unit with the shipped boot and main images.
        [Fact]
        public void CheckFirmwareFindsNewestImages()
        {
            CheckFirmware(GoodUnit, " Boot 2.5, Main 2.8", "TortadorSat-1 has newest firmware Main image. Firmware load is not needed");
        }

        [Fact]
        public void CheckFirmwareReportsOldMainAndWrongType()
        {
            CheckFirmware(OldMainUnit, " Boot 2.5, Main 2.7", "Old or corrupt firmware Main image.  Load New firmware");
            // With type code 0x20 the version box stays empty and only the refusal appears in the
            // status box.
            CheckFirmware("--type 0x20 " + GoodUnit, "", "TransmitterTypeCode =0x20 is NOT TortadorSat-1. Programmer is for TortadorSat-1 only!");
        }

        // Load Firmware on a unit with an older main image loads the main image alone.
        [Fact]
        public void LoadFirmwareReplacesOldMain()
        {
            using (StandIn unit = new StandIn(OldMainUnit))
            using (Form1 form = Click(unit, "buttonSwLoadStart"))
            {
                Assert.Equal(" Boot 2.5, Main 2.7", Field<TextBox>(form, "textBoxSwLoadVersionBefore").Text);
                // The after box is written as "Boot 2.5 , Main 2.8", with a space before the
                // comma, unlike the before box.
                Assert.Equal("Boot 2.5 , Main 2.8", Field<TextBox>(form, "textBoxSwLoadVersionAfter").Text);
                Assert.Equal("Firmware Load Completed Successfully.", Field<TextBox>(form, "textBoxStatus").Text);
                string log = Field<RichTextBox>(form, "richTextBoxDebug").Text;
                // The log must name flash address 0040F000 and must not name 00400000.
                Assert.Contains("Flash Addr = 0040F000", log);
                Assert.DoesNotContain("Flash Addr = 00400000", log);
            }
        }

        [Fact]
        public void LoadFirmwareOnErasedAndOnRefusingUnits()
        {
            // A unit started with no options, and so no firmware paths, still ends with both
            // shipped versions after the load.
            using (StandIn unit = new StandIn())
            using (Form1 form = Click(unit, "buttonSwLoadStart"))
            {
                Assert.Equal("Boot 2.5 , Main 2.8", Field<TextBox>(form, "textBoxSwLoadVersionAfter").Text);
                Assert.Equal("Firmware Load Completed Successfully.", Field<TextBox>(form, "textBoxStatus").Text);
            }
            // With --swload-status 8 passed to the unit the load fails. The window logs the
            // boot-image error and leaves the start button enabled for a retry.
            using (StandIn unit = new StandIn("--swload-status 8"))
            using (Form1 form = Click(unit, "buttonSwLoadStart"))
            {
                Assert.Equal("Firmware Load FAILED! Retry the Firmware Load.", Field<TextBox>(form, "textBoxStatus").Text);
                Assert.Contains("Error loading Boot Image!", Field<RichTextBox>(form, "richTextBoxDebug").Text);
                Assert.True(Field<Button>(form, "buttonSwLoadStart").Enabled);
            }
        }
    }
}
