using System;
using System.IO;
using System.Windows.Forms;
using AxWMPLib;

namespace NorveZa
{
    /// <summary>
    /// プロパティとして発音対象ファイルのファイルパスを持つボタン
    /// </summary>
    public class ButtonWithAudioFilePath : Button
    {
        public string filePath;
        private AxWindowsMediaPlayer axwmp;
        /// <summary>
        /// The player is shared, not owned; if it is null, a click does nothing.
        /// </summary>
        public ButtonWithAudioFilePath(string filepath, string text, AxWindowsMediaPlayer axwmp2)
        {
            this.axwmp = axwmp2;
            this.Text = text;
            this.filePath = filepath;
            this.Click += new EventHandler(this.ButtonWithAudioFilePath_Click);
            this.AutoSize = true;
        }

        private void ButtonWithAudioFilePath_Click(object sender, EventArgs e)
        {
            if(this.axwmp != null)
            {
                string path = this.filePath;
                try
                {
                    // The path is resolved against the current working directory, so a relative
                    // path can point somewhere else if that directory changes.
                    path = Path.GetFullPath(this.filePath);
                    this.axwmp.URL = path;
                    this.axwmp.Ctlcontrols.play();
                }
                catch (Exception ex)
                {
                    // Errors from resolving, loading or playing are shown with the path (the full
                    // path once it is resolved) instead of being thrown out of the click handler.
                    MessageBox.Show(path + "\n" + ex.Message);
                }
            }
        }
    }
}
