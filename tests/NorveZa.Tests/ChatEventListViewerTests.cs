using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TwitchRewardsSettings;
using Xunit;

namespace NorveZa.Tests
{
    public class ChatEventListViewerTests
    {
        private const string none = "<no optional text>";

        [Fact]
        public void TreeIsBuiltFromTheSavedSettings()
        {
            Ui.WithViewer(tesi =>
            {
                tesi.AddRewardLine("r1", new List<TwitchRewardLine>() { new TwitchRewardLine() { Box = "A", Tag = "x", Weight = 3 }, new TwitchRewardLine() });
                tesi.AddRewardLine(new TRTrigger("r1", "opt"), new List<TwitchRewardLine>());
                tesi.AddRewardLine("r2", new List<TwitchRewardLine>());
                tesi.AddCommandLine(new TRTrigger("hi", "there"), new List<TwitchCommandLine>() { new TwitchCommandLine() });
            }, (work, form, viewer, tree) =>
            {
                Assert.Equal($"rewards[r1[{none}[media: A-x (3) media] opt] r2[{none}]] commands[hi[there[media]]]", Ui.Dump(tree.Nodes));
            });
        }

        [Fact]
        public void AddedOptionalTextsAndCommandsAreSavedAndBadNamesRefused()
        {
            Ui.WithViewer(tesi => tesi.AddRewardLine("r", new List<TwitchRewardLine>()), (work, form, viewer, tree) =>
            {
                var reward = tree.Nodes[0].Nodes[0];
                foreach (var text in new[] { "opt", "opt", none })
                    Ui.Click(tree, reward, "Add optional text", Dialogs.Fill("OK", ("textBoxTE2TVAOT", text)));
                Ui.Click(tree, reward, "Add optional text", Dialogs.Fill("cancel", ("textBoxTE2TVAOT", "cancelled")));
                foreach (var text in new[] { "!hello", "!", "" })
                    Ui.Click(tree, tree.Nodes[1], "Add command", Dialogs.Fill("OK", ("textBoxTE2TVAOT", text)));
                Ui.Click(tree, tree.Nodes[1].Nodes[0], "Add optional text", Dialogs.Fill("OK", ("textBoxTE2TVAOT", "there")));

                Assert.Equal($"rewards[r[{none} opt]] commands[hello[{none} there]]", Ui.Dump(tree.Nodes));
                var saved = Ui.Saved();
                Assert.Equal(new[] { new TRTrigger("r"), new TRTrigger("r", "opt") }, saved.RewardKeys());
                Assert.Equal(new[] { new TRTrigger("hello"), new TRTrigger("hello", "there") }, saved.CommandKeys());
            });
        }

        [Fact]
        public void RemovalsLeaveTheTreeAndTheFile()
        {
            Ui.WithViewer(tesi =>
            {
                tesi.AddRewardLine("r1", new List<TwitchRewardLine>() { new TwitchRewardLine(), new TwitchRewardLine() { Weight = 1 } });
                tesi.AddRewardLine(new TRTrigger("r1", "opt"), new List<TwitchRewardLine>());
                tesi.AddRewardLine("r2", new List<TwitchRewardLine>());
                tesi.AddCommandLine(new TRTrigger("c1"), new List<TwitchCommandLine>() { new TwitchCommandLine() });
                tesi.AddCommandLine(new TRTrigger("c1", "opt"), new List<TwitchCommandLine>());
                tesi.AddCommandLine(new TRTrigger("c2"), new List<TwitchCommandLine>());
            }, (work, form, viewer, tree) =>
            {
                var r1 = tree.Nodes[0].Nodes[0];
                var c1 = tree.Nodes[1].Nodes[0];
                Ui.Click(tree, r1.Nodes[0].Nodes[0], "Remove this media", Dialogs.Click("No"));
                Ui.Click(tree, r1.Nodes[0].Nodes[0], "Remove this media", Dialogs.Click("Yes"));
                Ui.Click(tree, c1.Nodes[0].Nodes[0], "Remove this media", Dialogs.Click("Yes"));
                Ui.Click(tree, r1.Nodes[1], "Remove this optional text", Dialogs.Click("Yes"));
                Ui.Click(tree, c1.Nodes[1], "Remove this optional text", Dialogs.Click("Yes"));
                Assert.Equal(1, Ui.Saved().GetTwitchRewardLinesFromKey(new TRTrigger("r1")).Single().Weight);
                Assert.Empty(Ui.Saved().GetTwitchCommandLinesFromKey(new TRTrigger("c1")));

                Ui.Click(tree, r1, "Remove this reward");
                Ui.Click(tree, c1, "Remove this command");

                Assert.Equal($"rewards[r2[{none}]] commands[c2[{none}]]", Ui.Dump(tree.Nodes));
                var saved = Ui.Saved();
                Assert.Equal(new[] { new TRTrigger("r2") }, saved.RewardKeys());
                Assert.Equal(new[] { new TRTrigger("c2") }, saved.CommandKeys());
            });
        }
    }
}
