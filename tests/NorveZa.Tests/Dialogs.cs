using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NorveZa.Tests
{
    /// <summary>
    /// Answers the modal dialogs that an action opens, in order, the way a user would: each answer
    /// acts on the next modal form that it accepts (returns true for).
    /// </summary>
    public static class Dialogs
    {
        static Dialogs()
        {
            // As Program.Main does: the browser control throws when it paints without WebView2.
            Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception.Message);
        }

        public static void Answer(Action action, params Func<Form, bool>[] answers)
        {
            var next = 0;
            var busy = false;
            var watch = System.Diagnostics.Stopwatch.StartNew();
            using (var timer = new Timer() { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (dialog == null || busy)
                        return;
                    if (watch.Elapsed.TotalSeconds > 20)
                    {
                        dialog.Close();
                        return;
                    }
                    if (next >= answers.Length)
                        return;
                    // The answer runs after this tick, so a dialog that it opens gets the next
                    // answer from later ticks.
                    busy = true;
                    var i = next++;
                    dialog.BeginInvoke((Action)(() =>
                    {
                        busy = false;
                        if (!answers[i](dialog) && next == i + 1)
                            next = i;
                    }));
                };
                timer.Start();
                action();
            }
            Assert.Equal(answers.Length, next);
        }

        /// <summary>
        /// Clicks the button whose text is given ("OK", "Yes", "No"), on a message box too.
        /// </summary>
        public static Func<Form, bool> Click(string buttonText)
        {
            return f =>
            {
                var button = All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == buttonText);
                button?.PerformClick();
                return button != null;
            };
        }

        /// <summary>
        /// Sets the controls named in values (text boxes and spin boxes), then clicks a button.
        /// </summary>
        public static Func<Form, bool> Fill(string buttonText, params (string name, object value)[] values)
        {
            return f =>
            {
                if (values.Any(v => f.Controls.Find(v.name, true).Length == 0))
                    return false;
                foreach (var (name, value) in values)
                {
                    var control = f.Controls.Find(name, true)[0];
                    if (control is NumericUpDown nud)
                        nud.Value = Convert.ToDecimal(value);
                    else
                        control.Text = (string)value;
                }
                return Click(buttonText)(f);
            };
        }

        private static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }
    }
}
