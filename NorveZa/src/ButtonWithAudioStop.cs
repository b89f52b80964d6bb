/*
 * A button whose click stops the given Windows Media Player control; the public Stop method does
 * the same for code that isn't handling a click.
 */
using System;
using System.Windows.Forms;
using AxWMPLib;

namespace NorveZa
{
    /// <summary>
    /// TE2の音声リソース停止用のボタンと、それを呼び出す関数を兼ねたクラス
    /// </summary>
    public class ButtonWithAudioStop : Button
    {
        private AxWindowsMediaPlayer axwmp;
        public ButtonWithAudioStop(string text, AxWindowsMediaPlayer axwmp2)
        {
            this.Text = text;
            this.axwmp = axwmp2;
            this.Click += new EventHandler(ButtonWithAudioStop_Click);
            this.AutoSize = true;
        }

        private void ButtonWithAudioStop_Click(object sender, EventArgs e)
        {
            this.Stop();
        }

        public void Stop()
        {
            // A null player is allowed, and stopping is then skipped instead of failing.
            if (this.axwmp != null)
            {
                this.axwmp.Ctlcontrols.stop();
            }
        }
    }
}
