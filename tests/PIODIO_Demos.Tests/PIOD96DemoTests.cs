/*
 * Runs the PIOD96_Demo form with one board in three cases: the default All Connect Test, a chosen
 * pair of connectors, and an Exit click that arrives while a test runs. Ui.ReadBacks pairs each
 * "Output" log line with the line under it, and every pair must match.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PIODIO_Demos.Tests
{
    /// <summary>PIOD96_Demo: the 96-channel card's four connectors looped to each other.</summary>
    public class PIOD96DemoTests
    {
        [Fact]
        public void Start_asks_for_a_test_mode()
        {
            using (Form f = Ui.Start(typeof(PIOD96_Demo.Form1), 1))
            {
                Assert.Equal(new[] { "All Connect Test", "Please Select Test Mode!!" }, Ui.Lines(f));
                Assert.Equal("All Connect Test", Ui.Get<ComboBox>(f, "cbxSelect").Text);
            }
        }

        [Fact]
        public void All_connect_test_reads_back_every_pair_of_connectors()
        {
            using (Form f = Ui.Start(typeof(PIOD96_Demo.Form1), 1))
            {
                Ui.Click(f, "btnActive");
                // 12 output settings with 8 read-backs each gives the 96 pairs counted next.
                Assert.Equal(12, Ui.Lines(f).Count(l => l.EndsWith("to Output-Mode")));
                var readBacks = Ui.ReadBacks(f);
                Assert.Equal(12 * 8, readBacks.Length);
                Assert.All(readBacks, r => Assert.Equal(r.Item1, r.Item2));
            }
        }

        [Fact]
        public void User_select_test_needs_both_connectors()
        {
            using (Form f = Ui.Start(typeof(PIOD96_Demo.Form1), 1))
            {
                Ui.Get<ComboBox>(f, "cbxSelect").SelectedIndex = 1;
                // Indexes 2 and 4 pick CN2 and CN4, as the log lines checked below show.
                Ui.Get<ComboBox>(f, "cbxOutput").SelectedIndex = 2;
                ComboBox cbxInput = Ui.Get<ComboBox>(f, "cbxInput");
                cbxInput.SelectedIndex = 4;
                Ui.Click(f, "btnActive");
                Assert.Contains("Setting CN2(Port3,4,5) to Output-Mode", Ui.Lines(f));
                Assert.Contains("Setting CN4(Port9,10,11) to Input-Mode", Ui.Lines(f));
                var readBacks = Ui.ReadBacks(f);
                Assert.Equal(8, readBacks.Length);
                Assert.All(readBacks, r => Assert.Equal(r.Item1, r.Item2));

                // Index 0 leaves no input connector chosen, so Active must log the warning and
                // produce no read-backs.
                cbxInput.SelectedIndex = 0;
                Ui.Click(f, "btnActive");
                Assert.Contains("You not Select Output Connect or InputConnect!!!", Ui.Lines(f));
                Assert.Empty(Ui.ReadBacks(f));
            }
        }

        [Fact]
        public void Exit_waits_for_the_running_test()
        {
            using (Form f = Ui.Start(typeof(PIOD96_Demo.Form1), 1))
            using (Timer timer = new Timer { Interval = 300 })
            {
                Ui.Get<ComboBox>(f, "cbxSelect").SelectedIndex = 1;
                Ui.Get<ComboBox>(f, "cbxOutput").SelectedIndex = 1;
                Ui.Get<ComboBox>(f, "cbxInput").SelectedIndex = 2;
                // The 300 ms tick clicks Exit while the Active click is still running. A stopped
                // timer afterwards shows that the tick came during the test.
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    Ui.Click(f, "btnExit");
                };
                timer.Start();
                Ui.Click(f, "btnActive");
                Assert.False(timer.Enabled);
                // The form outlives that Exit, and the test still reaches its end line.
                Assert.False(f.IsDisposed);
                Assert.Equal(" Test End ", Ui.Lines(f).Last());
            }
        }
    }
}
