using System.Windows.Forms;
using USB_Can;
using USB_Can.Properties;
using Xunit;

namespace USB_Can.Tests
{
    public class RateTests
    {
        static Rate ShowRate(int transferRate)
        {
            Rate rate = new Rate();
            rate.TransferRate = transferRate;
            rate.Show();
            return rate;
        }

        [Fact]
        public void OkGivesTheTypedPeriodAndZeroForText()
        {
            // Rate restores the check box from settings, and full speed makes the period box
            // read-only, so it is cleared first.
            Settings.Default.FullSpeed = false;
            Settings.Default.Save();
            Rate rate = ShowRate(100);
            TextBox period = MainFormTests.Find<TextBox>(rate, "textBoxPeriod");
            Assert.Equal("100", period.Text);
            period.Text = "250";
            MainFormTests.Find<Button>(rate, "buttonOK").PerformClick();
            Assert.Equal(250, rate.TransferRate);
            // OK closes and disposes the dialog.
            Assert.True(rate.IsDisposed);

            rate = ShowRate(100);
            // Text that is not a number gives a transfer rate of 0.
            MainFormTests.Find<TextBox>(rate, "textBoxPeriod").Text = "fast";
            MainFormTests.Find<Button>(rate, "buttonOK").PerformClick();
            Assert.Equal(0, rate.TransferRate);
        }

        [Fact]
        public void FullSpeedIsSavedAtOnceAndRestored()
        {
            Settings.Default.FullSpeed = false;
            Settings.Default.Save();
            Rate rate = ShowRate(100);
            Assert.False(MainFormTests.Find<TextBox>(rate, "textBoxPeriod").ReadOnly);
            // Checking the box saves FullSpeed right away, without OK.
            MainFormTests.Find<CheckBox>(rate, "checkBoxFullSpeed").Checked = true;
            Assert.True(MainFormTests.Find<TextBox>(rate, "textBoxPeriod").ReadOnly);
            Settings.Default.Reload();
            Assert.True(Settings.Default.FullSpeed);
            // No button closed this dialog, so it is disposed here.
            rate.Dispose();

            rate = ShowRate(100);
            // A new dialog restores the saved check.
            Assert.True(MainFormTests.Find<CheckBox>(rate, "checkBoxFullSpeed").Checked);
            Assert.True(MainFormTests.Find<TextBox>(rate, "textBoxPeriod").ReadOnly);
            rate.Dispose();
        }
    }
}
