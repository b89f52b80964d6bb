/*
 * Edits two decimal values, a global and a user cool time, in two spinners and returns them
 * through properties once the dialog closes. The constructor seeds both the properties and the
 * spinners. Each "to hour" button opens a TE2Decimal2Time dialog on its spinner's value and writes
 * that dialog's SecData back unless it was canceled. OK copies the spinners into the properties,
 * so callers should check Canceled first.
 */
using System;
using System.Windows.Forms;

#nullable enable

namespace NorveZa
{
    public partial class TE2DefaultCoolTimeSettingsForm : Form
    {
        public bool Canceled { get => canceled; set => canceled = value; }
        public decimal GlobalCT { get => globalCT; set => globalCT = value; }
        public decimal UserCT { get => userCT; set => userCT = value; }

        /// <summary>
        /// Starts true, so closing by Cancel or by the window's close box reports a cancel, and the
        /// properties keep the constructor's values.
        /// </summary>
        bool canceled = true;
        decimal globalCT;
        decimal userCT;

        public TE2DefaultCoolTimeSettingsForm(decimal gct, decimal uct)
        {
            GlobalCT = gct;
            UserCT = uct;
            InitializeComponent();
            // The spinners' range is 0 to 100000 from the designer, so NumericUpDown throws here
            // for a seed outside it. This must follow InitializeComponent, which creates the
            // spinners.
            TE2DCTSFNUDGlobalCT.Value = gct;
            TE2DCTSFNUDUserCT.Value = uct;
        }

        private void TE2DCTSFButtonGlobalCTD2T_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so its Canceled and SecData are read only after ShowDialog
            // returns.
            using (var d2t = new TE2Decimal2Time(TE2DCTSFNUDGlobalCT.Value, false))
            {
                d2t.StartPosition = FormStartPosition.CenterParent;
                d2t.ShowDialog();
                if (!d2t.Canceled)
                {
                    TE2DCTSFNUDGlobalCT.Value = d2t.SecData;
                }
                d2t.Dispose();
                GC.Collect();
            }
        }

        private void TE2DCTSFButtonUserCTD2T_Click(object sender, EventArgs e)
        {
            using (var d2t = new TE2Decimal2Time(TE2DCTSFNUDUserCT.Value, false))
            {
                d2t.StartPosition = FormStartPosition.CenterParent;
                d2t.ShowDialog();
                if (!d2t.Canceled)
                {
                    TE2DCTSFNUDUserCT.Value = d2t.SecData;
                }
                d2t.Dispose();
                GC.Collect();
            }
        }

        private void TE2DCTSFButtonOK_Click(object sender, EventArgs e)
        {
            Canceled = false;
            GlobalCT = TE2DCTSFNUDGlobalCT.Value;
            UserCT = TE2DCTSFNUDUserCT.Value;
            Close();
        }

        private void TE2DCTSFButtonCancel_Click(object sender, EventArgs e)
        {
            Canceled = true;
            Close();
        }

        /// <summary>
        /// The texts are set on Load, after the constructor, and replace the designer's placeholder
        /// captions.
        /// </summary>
        private void TE2DefaultCoolTimeSettingsForm_Load(object sender, EventArgs e)
        {
            L10n();
        }

        private void L10n()
        {
            // Layout is suspended because the auto-sized labels change width with the new text,
            // and one layout pass runs at the end.
            SuspendLayout();

            Text = T._("Default CT Settings");
            TE2DCTSFLabelGlobalCT.Text = T._p("Default CT Settings Form", "Default Global CoolTime");
            TE2DCTSFLabelUserCT.Text = T._p("Default CT Settings Form", "Default User CoolTime");
            TE2DCTSFButtonGlobalCTD2T.Text = T._p("Default CT Settings Form", "To Hours");
            TE2DCTSFButtonUserCTD2T.Text = T._p("Default CT Settings Form", "To Hours");
            TE2DCTSFButtonOK.Text = T._p("Default CT Settings Form", "OK");
            TE2DCTSFButtonCancel.Text = T._p("Default CT Settings Form", "Cancel");

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
