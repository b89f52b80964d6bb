/*
 * A dialog that edits a duration, stored in seconds or in milliseconds when flagged, as hour,
 * minute and second fields. The constructor splits the value into the three spin boxes. OK
 * recombines them into SecData and clears Canceled. Canceled starts true, so closing the window
 * any way other than OK counts as a cancel.
 */
using System;
using System.Windows.Forms;

namespace NorveZa
{
    public partial class TE2Decimal2Time : Form
    {
        private decimal time;
        public decimal SecData
        {
            get { return time; }
            set { this.time = value; }
        }

        private bool isMs;
        public bool IsMilliSecond
        {
            get { return isMs; }
            set { this.isMs = value; }
        }

        private bool canceled = true;
        public bool Canceled
        {
            get { return this.canceled; }
            set { this.canceled = value; }
        }

        public TE2Decimal2Time(decimal t, bool ism)
        {
            this.SecData = t;
            this.IsMilliSecond = ism;
            this.InitializeComponent();
            // Milliseconds become whole seconds first and the remainder is dropped: 90500 ms
            // becomes 90.
            if (ism) this.SecData = (int)(this.SecData / 1000);
            int hour, min, sec;
            // Example for 3725 seconds: sec = 5, min = 62, hour = 1, then min becomes 2.
            sec = (int)(this.SecData % 60);
            min = (int)(this.SecData / 60);
            hour = min / 60;
            min %= 60;
            // The hour box has a maximum of 23, so a day or more is clamped to 23:59:59. Without
            // this, the NumericUpDown Value setter would throw for a value above Maximum.
            if (hour > 23)
            {
                hour = 23;
                min = 59;
                sec = 59;
            }
            this.TE2D2TNUDHour.Value = hour;
            this.TE2D2TNUDMinute.Value = min;
            this.TE2D2TNUDSecond.Value = sec;
        }

        private void TE2Decimal2Time_Load(object sender, EventArgs e)
        {
            // Captions are replaced on load, after InitializeComponent has set the designer texts.
            this.L10n();
        }

        private void L10n()
        {
            // Layout is suspended while every caption changes, then run once, so the AutoSize
            // labels resize to the translated text.
            this.SuspendLayout();
            this.Text = T._p("decimal to time", "Time settings");
            this.TE2D2TLabelHour.Text = T._p("decimal to time", "Hour(s)");
            this.TE2D2TLabelMinute.Text = T._p("decimal to time", "Minute(s)");
            this.TE2D2TLabelSecond.Text = T._p("decimal to time", "Second(s)");
            this.TE2D2TButtonOK.Text = T._p("decimal to time", "OK");
            this.TE2D2TButtonCancel.Text = T._p("decimal to time", "Cancel");

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void TE2D2TButtonOK_Click(object sender, EventArgs e)
        {
            this.Canceled = false;
            // Example: 1 h 2 min 5 s gives 3725, or 3725000 in millisecond mode.
            this.SecData = this.TE2D2TNUDHour.Value * 3600 + this.TE2D2TNUDMinute.Value * 60 + this.TE2D2TNUDSecond.Value;
            if (this.IsMilliSecond) this.SecData *= 1000;
            this.Close();
        }

        private void TE2D2TButtonCancel_Click(object sender, EventArgs e)
        {
            this.Canceled = true;
            this.Close();
        }
    }
}
