/*
 * A tree node that carries an exec line of type TT and a TRTrigger along with its text. The
 * text-only constructor creates empty instances of both, which is why TT needs a parameterless
 * constructor.
 */
using System.Windows.Forms;
using TwitchRewardsSettings;

namespace NorveZa
{
    /// <summary>
    /// TreeViewのノードにTwitchExecLineとTRTriggerをくっつけたもの
    /// </summary>
    public class TreeNodeWithTriggerData<TT> : TreeNode where TT : TwitchExecLine, new()
    {
        public TT TEL { get; set; }
        public TRTrigger Trigger { get; set; }
        public TreeNodeWithTriggerData(string text, TT tel2, TRTrigger trt)
        {
            this.Text = text;
            this.TEL = tel2;
            this.Trigger = trt;
        }
        public TreeNodeWithTriggerData(string text)
        {
            this.Text = text;
            this.TEL = new TT();
            this.Trigger = new TRTrigger();
        }
    }
}
