using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using USB_Can;
using USB_Can.Properties;
using Xunit;

// The forms share the saved settings and the FTDI_DEVICES variable.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace USB_Can.Tests
{
    /// <summary>
    /// The setup window as Program joins it: a MainForm holding a real Canbus, over the FTDI
    /// stand-in reading the device file written here. Forms that never connected are only hidden:
    /// closing them ends the process.
    /// </summary>
    public class MainFormTests
    {
        public MainFormTests()
        {
            // There are four devices: an FT232R, both halves of a dual-port chip, and one with ID
            // 0 that reads as held by another program.
            string devices = Path.Combine(Path.GetTempPath(), "usb_can_test_devices.txt");
            File.WriteAllLines(devices, new string[] {
                "04036001 2120 FT232R USB UART",
                "04036010 2111 Dual RS232-HS A",
                "04036010 2112 Dual RS232-HS B",
                "0 2130" });
            Environment.SetEnvironmentVariable("FTDI_DEVICES", devices);
        }

        static MainForm ShowForm(string mode, string combotext)
        {
            // The form reads these settings when it loads, so they are saved before it is built.
            Settings.Default.Mode = mode;
            Settings.Default.combotext = combotext;
            Settings.Default.Save();
            MainForm form = new MainForm();
            form.CB = new Canbus();
            form.Show();
            return form;
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            // This searches nested controls too. An unknown name throws IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void LoadListsEachDeviceByKind()
        {
            MainForm form = ShowForm("STANDARD", "250 kBit/s");
            ListBox list = Find<ListBox>(form, "listBoxSerialPort");
            // The form is hidden, not closed, because closing a form that never connected ends the
            // process.
            form.Hide();

            // Only device 1 is taken as CAN. IDs lose their leading zero, and that item ends in a
            // newline.
            Assert.Equal(new object[] {
                "Device : 0. This is not CANBUS communication comport.",
                "Device : 1  ID : 4036010  Location ID : 2111  Description : Dual RS232-HS A\n",
                "Device : 2. This is not CANBUS communication comport.",
                "Device Index : 3. This comport has used." }, list.Items.Cast<object>());
        }

        [Theory]
        [InlineData("STANDARD", "0x000", "0x7FF", "02 00 00 FF FF 05 07 FF FF FF 00")]
        [InlineData("EXTENDED", "0x00000000", "0x1FFFFFFF", "02 00 00 00 00 05 1F FF FF FF 01")]
        public void RunOpensResetsAndInitsTheAdapter(string mode, string from, string to, string init)
        {
            MainForm form = ShowForm(mode, "100 kBit/s");
            Assert.Equal(mode == "EXTENDED", Find<RadioButton>(form, "radioButtonExtended").Checked);
            Assert.Equal(mode == "STANDARD", Find<RadioButton>(form, "radioButtonStandard").Checked);
            Assert.Equal(from, Find<TextBox>(form, "textBoxFrom").Text);
            Assert.Equal(to, Find<TextBox>(form, "textBoxTo").Text);
            ComboBox baud = Find<ComboBox>(form, "comboBoxBaudRate");
            // The saved "100 kBit/s" selects item 2.
            Assert.Equal(2, baud.SelectedIndex);

            Find<ListBox>(form, "listBoxSerialPort").SelectedIndex = 1;
            baud.SelectedIndex = 3;
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Find<Button>(form, "buttonRun").PerformClick();
            }
            finally
            {
                // Restored in finally so a throwing click does not leave later output in this
                // buffer.
                Console.SetOut(console);
            }

            // Run writes the reset byte, then the 11-byte init command.
            Assert.Equal("FTDI device 1 write: 01" + Environment.NewLine + "FTDI device 1 write: " + init + Environment.NewLine, output.ToString());
            // BaudrateIndex is not the combo box index: item 3 gives 5.
            Assert.Equal(5, form.BaudrateIndex);
            Assert.Equal(1, form.CB.DeviceIndex);
            Assert.True(form.ConnFlag);
            // A form that connected is closed and disposed by Run.
            Assert.True(form.IsDisposed);
            // Reload reads back what the form saved on Run.
            Settings.Default.Reload();
            Assert.Equal("125 kBit/s", Settings.Default.combotext);
        }

        [Fact]
        public void ModeSwitchChangesTheRangeAndSavesTheMode()
        {
            MainForm form = ShowForm("STANDARD", "250 kBit/s");
            form.Hide();
            TextBox from = Find<TextBox>(form, "textBoxFrom");
            TextBox to = Find<TextBox>(form, "textBoxTo");

            Find<RadioButton>(form, "radioButtonExtended").PerformClick();
            Assert.Equal("0x00000000 0x1FFFFFFF", from.Text + " " + to.Text);
            // Switching mode saves it at once, before any Run.
            Settings.Default.Reload();
            Assert.Equal("EXTENDED", Settings.Default.Mode);

            Find<RadioButton>(form, "radioButtonStandard").PerformClick();
            Assert.Equal("0x000 0x7FF", from.Text + " " + to.Text);
            Settings.Default.Reload();
            Assert.Equal("STANDARD", Settings.Default.Mode);
        }
    }
}
