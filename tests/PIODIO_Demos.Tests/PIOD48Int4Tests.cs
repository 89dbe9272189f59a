/*
 * Runs the PIOD48_Int4 interrupt demo with one board and reads its list box log. A full run is
 * split into cycles at each CycleStart line. A second test uses a timer to press the button once
 * it reads Stop, which cuts the run short. Both tests expect the button to read Active again and
 * the log to end with "Test End!!!".
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PIODIO_Demos.Tests
{
    /// <summary>PIOD48_Int4: interrupts from port 0 and port 3 through P2C3 and P5C3.</summary>
    public class PIOD48Int4Tests
    {
        const string CycleStart = "   Output &h01 to Port-0";

        /// <summary>
        /// Returns the text after the prefix on the one line that starts with it. Single throws
        /// when no line matches or when more than one line matches.
        /// </summary>
        static string After(string[] lines, string prefix)
        {
            return lines.Single(l => l.StartsWith(prefix)).Substring(prefix.Length);
        }

        [Fact]
        public void Start_shows_the_cards_found()
        {
            using (Form f = Ui.Start(typeof(PIOD48_Int4.Form1), 1))
            {
                Assert.Equal("1", Ui.Get<TextBox>(f, "tbxTotal").Text);
                Assert.True(Ui.Get<Button>(f, "btnActive").Enabled);
            }
        }

        [Fact]
        public void Active_services_every_interrupt_of_ten_cycles()
        {
            using (Form f = Ui.Start(typeof(PIOD48_Int4.Form1), 1))
            {
                Ui.Click(f, "btnActive");
                string[] lines = Ui.Lines(f);
                Assert.Contains("Register APC Success!!!", lines);
                Assert.Contains("Interrup Install Success!!!", lines);
                string text = string.Join("\n", lines);
                // Text before the first cycle marker is dropped, so splitting on the marker leaves
                // one piece per cycle.
                string[] cycles = text.Substring(text.IndexOf(CycleStart)).Split(new[] { CycleStart }, System.StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(10, cycles.Length);
                Assert.All(cycles, c => Assert.Contains("ActiveFlag High:", c));
                // Every counted interrupt must also have been serviced.
                Assert.Equal(After(lines, "ServiceCount Counter:"), After(lines, "Interrupt Counter:"));
                Assert.True(int.Parse(After(lines, "Interrupt Counter:")) > 0);
                Assert.Equal("Test End!!!", lines.Last());
                Assert.Equal("Active", Ui.Get<Button>(f, "btnActive").Text);
                Assert.True(Ui.Get<Button>(f, "btnExit").Enabled);
            }
        }

        [Fact]
        public void Stop_ends_the_test_early()
        {
            using (Form f = Ui.Start(typeof(PIOD48_Int4.Form1), 1))
            using (Timer timer = new Timer { Interval = 100 })
            {
                Button btnActive = Ui.Get<Button>(f, "btnActive");
                // The tick fires in the message loop that keeps running while Active works. It
                // waits until the caption reads Stop, then stops the timer so Stop is clicked only
                // once.
                timer.Tick += (s, e) =>
                {
                    if (btnActive.Text != "Stop") return;
                    timer.Stop();
                    btnActive.PerformClick();
                };
                timer.Start();
                Ui.Click(f, "btnActive");
                string[] lines = Ui.Lines(f);
                // An early stop leaves between one and nine of the ten cycles started.
                Assert.InRange(lines.Count(l => l == CycleStart), 1, 9);
                Assert.Contains("Stop Interrupt!!!", lines);
                Assert.Contains("Remove APC Function!!!", lines);
                Assert.Equal("Test End!!!", lines.Last());
                Assert.Equal("Active", btnActive.Text);
            }
        }
    }
}
