/*
 * Drives the PIOD48_Demo form through its loop tests and checks the lines in its list box.
 * Ui.ReadBacks pairs each "Output" line with the line under it, so the assertions compare the
 * written and read hex values. The connector test picked in cbxSelect decides whether the three
 * port buttons are enabled and which ports they name. Active stays off until a port is picked, and
 * stays off after a failed card search.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PIODIO_Demos.Tests
{
    /// <summary>PIOD48_Demo: the 48-channel card's ports looped between and within its connectors.</summary>
    public class PIOD48DemoTests
    {
        /// <summary>
        /// Hex text of each one-bit byte, lowest bit first: b = 0 gives "1", b = 4 gives "10", b =
        /// 7 gives "80".
        /// </summary>
        static readonly string[] WalkingBits = Enumerable.Range(0, 8).Select(b => Convert.ToString(1 << b, 16)).ToArray();

        static RadioButton[] PortButtons(Form f)
        {
            // The order is kept, so index 0, 1 and 2 are the first, second and third port of the
            // chosen connector.
            return new[] { "rbo1", "rbo2", "rbo3" }.Select(n => Ui.Get<RadioButton>(f, n)).ToArray();
        }

        [Fact]
        public void Start_selects_the_37_to_50_pin_test()
        {
            using (Form f = Ui.Start(typeof(PIOD48_Demo.Form1), 1))
            {
                Assert.Equal("1", Ui.Get<TextBox>(f, "tbxTotal").Text);
                Assert.Equal(0, Ui.Get<ComboBox>(f, "cbxSelect").SelectedIndex);
                Assert.Equal(new[] { "Connector 37-Pin to 50-Pin I/O Test" }, Ui.Lines(f));
                Assert.All(PortButtons(f), rbo => Assert.False(rbo.Enabled));
                Assert.True(Ui.Get<Button>(f, "btnActive").Enabled);
            }
        }

        [Fact]
        public void Active_37_to_50_pin_reads_every_walking_bit_back_both_ways()
        {
            using (Form f = Ui.Start(typeof(PIOD48_Demo.Form1), 1))
            {
                Ui.Click(f, "btnActive");
                var readBacks = Ui.ReadBacks(f);
                // The expected values are the eight walking bits twice, one pass per direction,
                // each value written three times because three ports are driven at once.
                Assert.Equal(WalkingBits.Concat(WalkingBits).Select(b => b + " " + b + " " + b), readBacks.Select(r => r.Item1));
                // Each read-back line must carry the same three values as its output line.
                Assert.All(readBacks, r => Assert.Equal(r.Item1, r.Item2));
                Assert.Contains("Outut Port 3, 4, 5 ,Input Port 0, 1, 2 ", Ui.Lines(f));
                Assert.Equal("Test End!!", Ui.Lines(f).Last());
            }
        }

        [Fact]
        public void Choosing_a_connector_test_offers_its_ports()
        {
            using (Form f = Ui.Start(typeof(PIOD48_Demo.Form1), 1))
            {
                ComboBox cbxSelect = Ui.Get<ComboBox>(f, "cbxSelect");
                Button btnActive = Ui.Get<Button>(f, "btnActive");
                cbxSelect.SelectedIndex = 1;
                Assert.Equal(new[] { "port0", "port1", "port2" }, PortButtons(f).Select(rbo => rbo.Text));
                cbxSelect.SelectedIndex = 2;
                Assert.Equal(new[] { "port3", "port4", "port5" }, PortButtons(f).Select(rbo => rbo.Text));
                Assert.All(PortButtons(f), rbo => Assert.True(rbo.Enabled));
                Assert.Equal(new[] { "Connector I/O 50-Pin Test" }, Ui.Lines(f));
                Assert.False(btnActive.Enabled);
                // With a found card, picking any port button is what turns Active on.
                PortButtons(f)[0].PerformClick();
                Assert.True(btnActive.Enabled);
            }
        }

        [Fact]
        public void Choosing_a_port_after_a_failed_card_search_leaves_Active_off()
        {
            // A board count of -1 makes the start show a modal error box. The timer ticks inside
            // that box's message loop and closes open modal forms, so Show can return.
            using (Timer timer = new Timer { Interval = 100 })
            {
                // Closes the "SearchCard Error" box that the start shows.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList().ForEach(x => x.Close());
                timer.Start();
                using (Form f = Ui.Start(typeof(PIOD48_Demo.Form1), -1))
                {
                    Ui.Get<ComboBox>(f, "cbxSelect").SelectedIndex = 1;
                    PortButtons(f)[0].PerformClick();
                    Assert.False(Ui.Get<Button>(f, "btnActive").Enabled);
                }
            }
        }

        [Fact]
        public void Active_drives_the_chosen_port_and_reads_the_other_two()
        {
            using (Form f = Ui.Start(typeof(PIOD48_Demo.Form1), 1))
            {
                Ui.Get<ComboBox>(f, "cbxSelect").SelectedIndex = 2;
                // With connector index 2, the second button is port4, so ports 3 and 5 become
                // inputs.
                PortButtons(f)[1].PerformClick();
                Ui.Click(f, "btnActive");
                Assert.Contains("Setting Port 4 to Output-Mode", Ui.Lines(f));
                Assert.Contains("Setting Port 3,5 to Input-Mode", Ui.Lines(f));
                var readBacks = Ui.ReadBacks(f);
                Assert.Equal(WalkingBits, readBacks.Select(r => r.Item1));
                // One output value is read back once on each of the two input ports.
                Assert.All(readBacks, r => Assert.Equal(r.Item1 + " " + r.Item1, r.Item2));
            }
        }
    }
}
