/*
 * Drives the chat event list viewer by its tree. Each test passes Ui.WithViewer a step that fills
 * a TwitchExecSettingsInfo and a step that works the viewer's tree menus, dialogs and edit
 * controls. The step then checks the tree text and the values returned by Ui.Saved(). Between
 * them, the tests cover building the tree, adding and removing keys and media, editing and saving
 * one media, copy and paste, preview, file drops and the hour/minute/second dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TwitchRewardsSettings;
using Xunit;

namespace NorveZa.Tests
{
    public class ChatEventListViewerTests
    {
        /// <summary>
        /// This is the label the tree gives a key without optional text. The second test shows that
        /// entering it as an optional text is refused.
        /// </summary>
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
                // The key ("r1", "") appears under the none label with its two lines: the weighted
                // one reads "media: A-x (3)", that is box-tag (weight), and the plain one reads
                // "media". The command "hi" shows only "there", since no command key without
                // optional text was added for it.
                Assert.Equal($"rewards[r1[{none}[media: A-x (3) media] opt] r2[{none}]] commands[hi[there[media]]]", Ui.Dump(tree.Nodes));
            });
        }

        [Fact]
        public void AddedOptionalTextsAndCommandsAreSavedAndBadNamesRefused()
        {
            Ui.WithViewer(tesi => tesi.AddRewardLine("r", new List<TwitchRewardLine>()), (work, form, viewer, tree) =>
            {
                var reward = tree.Nodes[0].Nodes[0];
                // "opt" is entered twice and the none label once, but only the first "opt" is
                // kept. The cancelled "cancelled" that follows is never added either.
                foreach (var text in new[] { "opt", "opt", none })
                    Ui.Click(tree, reward, "Add optional text", Dialogs.Fill("OK", ("textBoxTE2TVAOT", text)));
                Ui.Click(tree, reward, "Add optional text", Dialogs.Fill("cancel", ("textBoxTE2TVAOT", "cancelled")));
                // "!hello" is stored as "hello", with the leading "!" dropped, while "!" and ""
                // are refused. Adding the command also creates its key without optional text,
                // which is why hello shows the none label.
                foreach (var text in new[] { "!hello", "!", "" })
                    Ui.Click(tree, tree.Nodes[1], "Add command", Dialogs.Fill("OK", ("textBoxTE2TVAOT", text)));
                Ui.Click(tree, tree.Nodes[1].Nodes[0], "Add optional text", Dialogs.Fill("OK", ("textBoxTE2TVAOT", "there")));

                Assert.Equal($"rewards[r[{none} opt]] commands[hello[{none} there]]", Ui.Dump(tree.Nodes));
                var saved = Ui.Saved();
                // The keys come back in the order they were added, key without optional text
                // first.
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
                // Answering "No" keeps the media. The "Yes" that follows removes the first,
                // unweighted line, so the only line left under r1 is the one with weight 1.
                Ui.Click(tree, r1.Nodes[0].Nodes[0], "Remove this media", Dialogs.Click("No"));
                Ui.Click(tree, r1.Nodes[0].Nodes[0], "Remove this media", Dialogs.Click("Yes"));
                // Removing a command's only media leaves its key with an empty list rather than
                // removing the key.
                Ui.Click(tree, c1.Nodes[0].Nodes[0], "Remove this media", Dialogs.Click("Yes"));
                Ui.Click(tree, r1.Nodes[1], "Remove this optional text", Dialogs.Click("Yes"));
                Ui.Click(tree, c1.Nodes[1], "Remove this optional text", Dialogs.Click("Yes"));
                Assert.Equal(1, Ui.Saved().GetTwitchRewardLinesFromKey(new TRTrigger("r1")).Single().Weight);
                Assert.Empty(Ui.Saved().GetTwitchCommandLinesFromKey(new TRTrigger("c1")));

                // Removing a whole reward or command also takes its remaining optional text keys
                // with it, which leaves only r2 and c2.
                Ui.Click(tree, r1, "Remove this reward");
                Ui.Click(tree, c1, "Remove this command");

                Assert.Equal($"rewards[r2[{none}]] commands[c2[{none}]]", Ui.Dump(tree.Nodes));
                var saved = Ui.Saved();
                Assert.Equal(new[] { new TRTrigger("r2") }, saved.RewardKeys());
                Assert.Equal(new[] { new TRTrigger("c2") }, saved.CommandKeys());
            });
        }
        [Fact]
        public void AddedMediaIsEditedAndSavedAndAMissingFileRefused()
        {
            Ui.WithViewer(tesi =>
            {
                tesi.AddCommandLine(new TRTrigger("c"), new List<TwitchCommandLine>());
                tesi.DefaultGlobalCoolTime = 30;
                tesi.DefaultUserCoolTime = 60;
            }, (work, form, viewer, tree) =>
            {
                // A new media line takes its cool times from the defaults, 30 and 60, and the edit
                // panel opens enabled with those values.
                Ui.Click(tree, tree.Nodes[1].Nodes[0].Nodes[0], "Add media");
                var line = Ui.Saved().GetTwitchCommandLinesFromKey(new TRTrigger("c")).Single();
                Assert.Equal((30m, 60m), (line.GlobalCoolTime, line.UserCoolTime));
                Assert.True(Ui.Find<Control>(viewer, "tableLayoutPanelViewerRight").Enabled);
                Assert.Equal(30m, Ui.Find<NumericUpDown>(viewer, "numericUpDownCoolTimeGlobal").Value);

                var save = Ui.Find<Button>(viewer, "buttonSaveSetting");
                // Saving with a file label that names a file which does not exist raises a
                // message, answered with OK, and the line's TargetFile stays "".
                Ui.Find<Label>(viewer, "labelFileSelect").Text = work.File("missing.png");
                Dialogs.Answer(save.PerformClick, Dialogs.Click("OK"));
                Assert.Equal("", Ui.Saved().GetTwitchCommandLinesFromKey(new TRTrigger("c")).Single().TargetFile);

                var clip = work.File("clip.webm");
                System.IO.File.WriteAllText(clip, "");
                Ui.Find<Label>(viewer, "labelFileSelect").Text = clip;
                Ui.Find<TextBox>(viewer, "textBoxLotteryBoxName").Text = "A";
                Ui.Find<TextBox>(viewer, "textBoxLotteryTagName").Text = "x";
                var values = new Dictionary<string, decimal>()
                {
                    { "LotteryOddsWeight", 3 }, { "PositionX", 10 }, { "PositionY", 20 }, { "PositionSize", 50 }, { "PositionVolume", 40 },
                    { "Delay", 1500 }, { "Duration", 2500 }, { "CoolTimeGlobal", 5 }, { "CoolTimeUser", 6 },
                };
                foreach (var v in values)
                    Ui.Find<NumericUpDown>(viewer, "numericUpDown" + v.Key).Value = v.Value;
                foreach (var box in new[] { "PositionRandomed", "AutoStop", "UserLevelModerator", "UserLevelSubscriber" })
                    Ui.Find<CheckBox>(viewer, "checkBox" + box).Checked = true;
                // The .webm extension gives the type Movie. The tree node is renamed to "media:
                // A-x (3)", that is box-tag (weight).
                save.PerformClick();

                Assert.Equal("media: A-x (3)", tree.SelectedNode.Text);
                line = Ui.Saved().GetTwitchCommandLinesFromKey(new TRTrigger("c")).Single();
                Assert.Equal((clip, TELType.Movie, "A", "x"), (line.TargetFile, line.type, line.Box, line.Tag));
                // The values are compared by position, in the order the dictionary was filled. So
                // Size maps to MediaSize and Volume to MediaVolume, not the other way round.
                Assert.Equal(values.Values, new[] { line.Weight, line.pos.X, line.pos.Y, line.MediaSize, line.MediaVolume, line.Delay, line.Duration, line.GlobalCoolTime, line.UserCoolTime });
                Assert.Equal((TRPosType.RANDOM, true), (line.pos.PosType, line.AutoStop));
                var ra = line.RedAuthority;
                // Only the moderator and subscriber boxes were checked, so only isMod and
                // isSubscriber are true.
                Assert.Equal((false, true, false, false, true), (ra.isBroadcaster, ra.isMod, ra.isVIP, ra.isFounder, ra.isSubscriber));

                // Kind index 3 stores the chat text as TargetFile and sets the type to OBSScene.
                // The index does not follow the TELType order, where 3 is Movie.
                Ui.Find<ComboBox>(viewer, "comboBoxExecType").SelectedIndex = 3;
                Ui.Find<TextBox>(viewer, "textBoxChatText").Text = "Scene 2";
                save.PerformClick();
                line = Ui.Saved().GetTwitchCommandLinesFromKey(new TRTrigger("c")).Single();
                Assert.Equal(("Scene 2", TELType.OBSScene), (line.TargetFile, line.ExecType));

                // Index 0 goes back to a file, and the type is detected again from the extension:
                // .webm gives Movie.
                Ui.Find<ComboBox>(viewer, "comboBoxExecType").SelectedIndex = 0;
                Ui.Find<Label>(viewer, "labelFileSelect").Text = clip;
                save.PerformClick();
                line = Ui.Saved().GetTwitchCommandLinesFromKey(new TRTrigger("c")).Single();
                Assert.Equal((clip, TELType.Movie), (line.TargetFile, line.ExecType));
            });
        }

        [Fact]
        public void CopiedMediaArePastedUnderAnotherOptionalTextOrOverAnotherMedia()
        {
            Ui.WithViewer(tesi =>
            {
                // ExecType is set after TargetFile because the setter resets it. "hello {name}"
                // has no extension, so the setter sets NO.
                var text = new TwitchRewardLine() { TargetFile = "hello {name}", Delay = 700 };
                text.ExecType = TELType.Text;
                tesi.AddRewardLine("r", new List<TwitchRewardLine>() { new TwitchRewardLine() { TargetFile = "a.png", Box = "A", Tag = "x", Weight = 2 }, text });
                tesi.AddRewardLine(new TRTrigger("r", "opt"), new List<TwitchRewardLine>() { new TwitchRewardLine() { TargetFile = "b.mp3" } });
                tesi.AddCommandLine(new TRTrigger("c"), new List<TwitchCommandLine>());
            }, (work, form, viewer, tree) =>
            {
                var source = tree.Nodes[0].Nodes[0].Nodes[0];
                // Copy all media takes both lines of the ("r", "") key. Pasting appends them after
                // the existing lines: after b.mp3 under "opt", and into the empty list of command
                // c.
                Ui.Click(tree, source, "Copy all media", Dialogs.Click("OK"));
                Ui.Click(tree, source.Parent.Nodes[1], "Paste copied media", Dialogs.Click("Yes"));
                Ui.Click(tree, tree.Nodes[1].Nodes[0].Nodes[0], "Paste copied media", Dialogs.Click("Yes"));

                Assert.Equal($"rewards[r[{none}[media: A-x (2) media] opt[media media: A-x (2) media]]] commands[c[{none}[media: A-x (2) media]]]", Ui.Dump(tree.Nodes));
                var pasted = Ui.Saved().GetTwitchCommandLinesFromKey(new TRTrigger("c"));
                Assert.Equal(new[] { "a.png", "hello {name}" }, pasted.Select(l => l.TargetFile));
                // Copies are made from the stored field rather than through the TargetFile setter,
                // so the pasted text line keeps Text instead of being detected again as NO.
                Assert.Equal(TELType.Text, pasted[1].ExecType);

                Ui.Click(tree, source.Nodes[1], "Copy this media", Dialogs.Click("OK"));
                // Pasting one media over another replaces that line in place. Index 0 of ("r",
                // "opt"), which was b.mp3, becomes the text line with its 700 ms delay, and the
                // edit panel then shows the pasted text.
                Ui.Click(tree, source.Parent.Nodes[1].Nodes[0], "Paste this media", Dialogs.Click("Yes"));
                var over = Ui.Saved().GetTwitchRewardLinesFromKey(new TRTrigger("r", "opt"))[0];
                Assert.Equal(("hello {name}", TELType.Text, 700m), (over.TargetFile, over.ExecType, over.Delay));
                Assert.Equal("hello {name}", Ui.Find<TextBox>(viewer, "textBoxChatText").Text);
            });
        }

        [Fact]
        public void PreviewShowsTheImagePlaysTheSoundAndLoadsTheMovie()
        {
            Ui.WithViewer(tesi =>
            {
                // Only the image is given as a full path, while the sound and the movie keep
                // relative names.
                var image = System.IO.Path.GetFullPath("a.png");
                using (var bitmap = new System.Drawing.Bitmap(2, 2))
                    bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
                System.IO.File.WriteAllText("b.mp3", "");
                System.IO.File.WriteAllText("c.mp4", "");
                tesi.AddRewardLine("r", new[] { image, "b.mp3", "c.mp4" }.Select(f => new TwitchRewardLine() { TargetFile = f }).ToList());
            }, (work, form, viewer, tree) =>
            {
                var media = tree.Nodes[0].Nodes[0].Nodes[0].Nodes;
                var picture = Ui.Find<PictureBox>(viewer, "pictureBoxPreview");
                var player = Ui.Find<AxWMPLib.AxWindowsMediaPlayer>(viewer, "axwmp");
                tree.SelectedNode = media[0];
                Assert.True(picture.Visible);
                Assert.Equal(work.File("a.png"), picture.ImageLocation);

                tree.SelectedNode = media[1];
                Assert.False(picture.Visible);
                var buttons = Ui.Find<GroupBox>(viewer, "groupBoxPreview").Controls.OfType<Button>().ToList();
                // A sound hides the picture and puts two buttons into the preview box. Preview
                // plays the sound from the full path of b.mp3, and Stop stops it.
                Assert.Equal(new[] { "Audio Preview", "Audio Stop" }, buttons.Select(b => b.Text));
                buttons[0].PerformClick();
                Assert.Equal((work.File("b.mp3"), true), (player.URL, player.Ctlcontrols.Playing));
                buttons[1].PerformClick();
                Assert.False(player.Ctlcontrols.Playing);

                tree.SelectedNode = media[2];
                Assert.Empty(Ui.Find<GroupBox>(viewer, "groupBoxPreview").Controls.OfType<Button>());
                // A movie removes the buttons and hands the player the stored name "c.mp4" as it
                // is, in mini mode, without autostart and visible.
                Assert.Equal(("c.mp4", "mini", false, true), (player.URL, player.uiMode, player.settings.autoStart, player.Visible));

                tree.SelectedNode = media[0];
                // Going back to the image loads the 2×2 bitmap itself, not only its location.
                Assert.Equal((2, 2), (picture.Image.Width, picture.Image.Height));
            });
        }

        [Fact]
        public void DroppedFileIsTheFirstThatExistsWithAKnownType()
        {
            Ui.WithViewer(tesi => tesi.AddRewardLine("r", new List<TwitchRewardLine>() { new TwitchRewardLine() }), (work, form, viewer, tree) =>
            {
                System.IO.File.WriteAllText("notes.txt", "");
                System.IO.File.WriteAllText("b.wav", "");
                var drop = new DataObject(DataFormats.FileDrop, new[] { work.File("missing.png"), work.File("notes.txt"), work.File("b.wav") });
                var args = new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                // OnDragDrop is protected, so it is reached by reflection.
                var onDragDrop = typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                onDragDrop.Invoke(viewer, new object[] { args });
                // With no media node selected, the drop changes nothing and the label keeps "...".
                Assert.Equal("...", Ui.Find<Label>(viewer, "labelFileSelect").Text);

                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                onDragDrop.Invoke(viewer, new object[] { args });
                // missing.png does not exist, and notes.txt exists but has no known type, so b.wav
                // is taken and the preview offers the audio buttons.
                Assert.Equal(work.File("b.wav"), Ui.Find<Label>(viewer, "labelFileSelect").Text);
                Assert.Single(Ui.Find<GroupBox>(viewer, "groupBoxPreview").Controls.OfType<Button>(), b => b.Text == "Audio Preview");
            });
        }

        [Fact]
        public void ToHoursConvertsDelayInMillisecondsAndCooltimeInSeconds()
        {
            Ui.WithViewer(tesi => tesi.AddRewardLine("r", new List<TwitchRewardLine>() { new TwitchRewardLine() { Delay = 3725500, GlobalCoolTime = 90000 } }), (work, form, viewer, tree) =>
            {
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                (decimal, decimal, decimal) shown = default;
                // The returned callback records the hours, minutes and seconds the dialog shows,
                // then sets the seconds and confirms with OK.
                Func<Form, bool> readAndSetSecond(decimal second) => f =>
                {
                    shown = (Ui.Find<NumericUpDown>(f, "TE2D2TNUDHour").Value, Ui.Find<NumericUpDown>(f, "TE2D2TNUDMinute").Value, Ui.Find<NumericUpDown>(f, "TE2D2TNUDSecond").Value);
                    return Dialogs.Fill("OK", ("TE2D2TNUDSecond", second))(f);
                };

                Dialogs.Answer(Ui.Find<Button>(viewer, "TE2CELVButtonDelay").PerformClick, readAndSetSecond(9));
                // The delay of 3725500 ms is 3725.5 s, shown as 1 h 2 min 5 s with the half second
                // dropped. Setting the seconds to 9 gives 3600 + 120 + 9 = 3729 s, stored as
                // 3729000 ms.
                Assert.Equal((1m, 2m, 5m), shown);
                Assert.Equal(3729000m, Ui.Find<NumericUpDown>(viewer, "numericUpDownDelay").Value);

                Dialogs.Answer(Ui.Find<Button>(viewer, "TE2CELVButtonGlobalCT").PerformClick, readAndSetSecond(58));
                // 90000 s is 25 h, which is shown as 23:59:59. Setting the seconds to 58 gives
                // 82800 + 3540 + 58 = 86398 s.
                Assert.Equal((23m, 59m, 59m), shown);
                Assert.Equal(86398m, Ui.Find<NumericUpDown>(viewer, "numericUpDownCoolTimeGlobal").Value);

                // Cancelling the dialog leaves the user cool time at 0, even though the hours were
                // set to 3.
                Dialogs.Answer(Ui.Find<Button>(viewer, "TE2CELVButtonUserCT").PerformClick, Dialogs.Fill("Cancel", ("TE2D2TNUDHour", 3)));
                Assert.Equal(0m, Ui.Find<NumericUpDown>(viewer, "numericUpDownCoolTimeUser").Value);
            });
        }
    }
}
