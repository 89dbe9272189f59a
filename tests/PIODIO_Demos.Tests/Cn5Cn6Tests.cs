/*
 * Checks two demo forms against the simulated cards: with two cards, start-up must show the count
 * and a board range of 0 to 1, and a run on board 1 must log the expected patterns on ports 15 to
 * 17, then 12 to 14, and end the log.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PIODIO_Demos.Tests
{
    /// <summary>PIOD168_DIO and PIOD144_DIO: CN5 looped to CN6.</summary>
    public class Cn5Cn6Tests
    {
        /// <summary>
        /// Each theory below runs once for each form type listed here.
        /// </summary>
        public static TheoryData<Type> Forms = new TheoryData<Type> { typeof(PIOD168_DIO.Form1), typeof(PIOD144_DIO.Form1) };

        [Theory, MemberData(nameof(Forms))]
        public void Start_shows_the_cards_found(Type form)
        {
            using (Form f = Ui.Start(form, 2))
            {
                NumericUpDown nudActive = Ui.Get<NumericUpDown>(f, "nudActive");
                Assert.Equal("2", Ui.Get<TextBox>(f, "tbxTotal").Text);
                Assert.Equal(0, nudActive.Minimum);
                Assert.Equal(1, nudActive.Maximum);
                Assert.True(Ui.Get<Button>(f, "btnActive").Enabled);
            }
        }

        [Theory, MemberData(nameof(Forms))]
        public void Active_reads_each_pattern_back_through_the_cable(Type form)
        {
            using (Form f = Ui.Start(form, 2))
            {
                Ui.Get<NumericUpDown>(f, "nudActive").Value = 1;
                Ui.Click(f, "btnActive");
                string[] lines = Ui.Lines(f);
                // Only lines starting with "Port " are compared, in order, so other log text may
                // change without failing.
                Assert.Equal(new[]
                {
                    "Port 15,16,17 =(HEX)000000", "Port 15,16,17 =(HEX)FFFFFF", "Port 15,16,17 =(HEX)AAAAAA",
                    "Port 15,16,17 =(HEX)555555", "Port 12,13,14 =(HEX)123456"
                }, lines.Where(l => l.StartsWith("Port ")));
                // Nothing may be logged after the end marker.
                Assert.Equal("Test End", lines.Last());
            }
        }
    }
}
