using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The forms share the driver stand-in's static state and PIODIO_BOARDS, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PIODIO_Demos.Tests
{
    /// <summary>Starts a program's Form1 as Program.Main does and works its controls as a user would.</summary>
    static class Ui
    {
        public static Form Start(Type form, int boards)
        {
            Environment.SetEnvironmentVariable("PIODIO_BOARDS", boards.ToString());
            Form f = (Form)Activator.CreateInstance(form);
            f.Show();   // runs Form1_Load
            return f;
        }

        public static T Get<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        public static void Click(Form f, string button)
        {
            Get<Button>(f, button).PerformClick();
        }

        public static string[] Lines(Form f)
        {
            return Get<ListBox>(f, "lbxTest").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        /// <summary>Each "Output ..." line with the read-back line under it, as the hex values after "=".</summary>
        public static Tuple<string, string>[] ReadBacks(Form f)
        {
            string[] lines = Lines(f);
            return Enumerable.Range(0, lines.Length - 1).Where(i => lines[i].StartsWith("Output"))
                .Select(i => Tuple.Create(Values(lines[i]), Values(lines[i + 1]))).ToArray();
        }

        static string Values(string line)
        {
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }
    }
}
