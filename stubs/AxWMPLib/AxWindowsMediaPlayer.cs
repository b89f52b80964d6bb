// Stand-in for Windows Media Player's ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which
// exists only on Windows. It is a plain control that keeps what it is told (the URL, playing or
// stopped) and plays nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public string URL { get; set; } = "";
        public string uiMode { get; set; } = "full";
        public AxHost.State OcxState { get; set; }
        public PlayerControls Ctlcontrols { get; } = new PlayerControls();
        public PlayerSettings settings { get; } = new PlayerSettings();

        public void close()
        {
            Ctlcontrols.stop();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PlayerControls
    {
        public bool Playing { get; private set; }
        public void play() { Playing = true; }
        public void stop() { Playing = false; }
    }

    public class PlayerSettings
    {
        public bool autoStart { get; set; } = true;
    }
}
