/*
 * Checks the settings model without any window: a save and load round trip, an absent settings
 * file, the weighted draw over a reward's lines, the type taken from a file extension, and the
 * copy methods. The assembly attribute turns off parallel runs for the whole test assembly, which
 * WorkFolder needs because it changes the process-wide current directory.
 */
using System.Collections.Generic;
using System.Linq;
using TwitchRewardsSettings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorveZa.Tests
{
    public class TwitchExecSettingsTests
    {
        /// <summary>
        /// TargetFile is box plus tag plus .png, for example "Ax.png", so each weighted line is
        /// typed Graphic.
        /// </summary>
        private static TwitchRewardLine Weighted(string box, string tag, decimal weight)
        {
            return new TwitchRewardLine() { TargetFile = box + tag + ".png", Box = box, Tag = tag, Weight = weight };
        }

        /// <summary>
        /// Keys are expected back in insertion order, zeta before alpha, not sorted; the command
        /// line's Music type comes only from its a.mp3 extension.
        /// </summary>
        [Fact]
        public void SavedSettingsLoadBackInOrderWithTheirLines()
        {
            using (var work = new WorkFolder())
            {
                var tesi = new TwitchExecSettingsInfo();
                var text = new TwitchRewardLine() { TargetFile = "hello {name}", Box = "b", Tag = "t", Weight = 3, Delay = 1500 };
                text.ExecType = TELType.Text;
                text.pos.X = 12;
                text.pos.PosType = TRPosType.FIX;
                // After the reload, the test checks only that isMod and isSubscriber are true and
                // isVIP is false.
                text.RedAuthority = new RedeemAuthority.RedeemAuthorities(false, true, false, false, true);
                tesi.AddRewardLine("zeta", new List<TwitchRewardLine>() { text });
                tesi.AddRewardLine(new TRTrigger("alpha", "opt"), new List<TwitchRewardLine>());
                tesi.AddCommandLine(new TRTrigger("hi"), new List<TwitchCommandLine>() { new TwitchCommandLine() { TargetFile = "a.mp3" } });
                tesi.DefaultGlobalCoolTime = 30;
                tesi.DefaultUserCoolTime = 60;
                tesi.Save();

                var loaded = new TwitchExecSettingsInfo();
                Assert.True(loaded.Load());

                Assert.Equal(new[] { new TRTrigger("zeta"), new TRTrigger("alpha", "opt") }, loaded.RewardKeys());
                Assert.Equal(new[] { new TRTrigger("hi") }, loaded.CommandKeys());
                var line = loaded.GetTwitchRewardLinesFromKey(new TRTrigger("zeta")).Single();
                Assert.Equal("hello {name}", line.TargetFile);
                Assert.Equal(TELType.Text, line.ExecType);
                Assert.Equal(("b", "t", 3m, 1500m), (line.Box, line.Tag, line.Weight, line.Delay));
                Assert.Equal((12m, TRPosType.FIX), (line.pos.X, line.pos.PosType));
                Assert.True(line.RedAuthority.isMod && line.RedAuthority.isSubscriber && !line.RedAuthority.isVIP);
                Assert.Equal(TELType.Music, loaded.GetTwitchCommandLinesFromKey(new TRTrigger("hi")).Single().type);
                Assert.Equal((30m, 60m), (loaded.DefaultGlobalCoolTime, loaded.DefaultUserCoolTime));
            }
        }

        /// <summary>
        /// Load reports false when the settings file is absent and leaves no reward keys.
        /// </summary>
        [Fact]
        public void MissingFileMeansEmptySettings()
        {
            using (var work = new WorkFolder())
            {
                var tesi = new TwitchExecSettingsInfo();
                Assert.False(tesi.Load());
                Assert.Empty(tesi.RewardKeys());
            }
        }

        /// <summary>
        /// Each of the 200 draws must keep the unboxed line first and pick one tag per box with all
        /// of that tag's lines: x brings its two A lines, y its one. Box C's "never" weighs
        /// 0.000001 against 1000, about one chance in a billion per draw, so "sure" is expected
        /// every time. Across all draws, both A tags should turn up.
        /// </summary>
        [Fact]
        public void LotteryKeepsUnweightedLinesAndDrawsOneTagPerBox()
        {
            var tesi = new TwitchExecSettingsInfo();
            var plain = new TwitchRewardLine() { TargetFile = "always.png" };
            var lines = new List<TwitchRewardLine>()
            {
                plain,
                Weighted("A", "x", 1), Weighted("A", "x", 1), Weighted("A", "y", 1),
                Weighted("B", "only", 5),
                Weighted("C", "never", 0.000001m), Weighted("C", "sure", 1000),
            };
            var tr = new TRTrigger("reward");
            tesi.AddRewardLine(tr, lines);
            // A snapshot, compared at the end to show that drawing leaves the stored lines and
            // their order as they were.
            var stored = lines.ToList();

            var seenTags = new HashSet<string>();
            for (int i = 0; i < 200; i++)
            {
                var run = tesi.GetTwitchRewardLinesFromKeyWithOdds(tr);
                // Same, not Equal: a draw hands back the stored instances, not copies.
                Assert.Same(plain, run[0]);
                var tagsA = run.Where(l => l.Box == "A").Select(l => l.Tag).ToList();
                Assert.Single(tagsA.Distinct());
                Assert.Equal(tagsA[0] == "x" ? 2 : 1, tagsA.Count);
                seenTags.Add(tagsA[0]);
                Assert.Single(run, l => l.Box == "B");
                Assert.Equal("sure", run.Single(l => l.Box == "C").Tag);
            }
            Assert.Equal(new[] { "x", "y" }, seenTags.OrderBy(t => t));
            Assert.Equal(stored, tesi.GetTwitchRewardLinesFromKey(tr));
        }

        /// <summary>
        /// Extensions match regardless of case, and one assignment to TargetFile must update both
        /// type and ExecType; text with no known extension gives NO.
        /// </summary>
        [Fact]
        public void TargetFileSetsTheTypeFromTheExtension()
        {
            var line = new TwitchCommandLine();
            var expected = new Dictionary<string, TELType>()
            {
                { "clip.MP4", TELType.Movie }, { "a.webm", TELType.Movie }, { "b.mpeg", TELType.Movie },
                { "c.Mp3", TELType.Music }, { "d.wav", TELType.Music }, { "e.ogg", TELType.Music },
                { "f.JPG", TELType.Graphic }, { "g.jpeg", TELType.Graphic }, { "h.png", TELType.Graphic }, { "i.gif", TELType.Graphic },
                { "j.exe", TELType.Exec }, { "k.com", TELType.Exec }, { "l.BAT", TELType.Exec }, { "m.cmd", TELType.Exec },
                { "n.txt", TELType.NO }, { "hello {name}", TELType.NO },
            };
            foreach (var pair in expected)
            {
                line.TargetFile = pair.Key;
                Assert.Equal(pair.Value, line.type);
                Assert.Equal(pair.Value, line.ExecType);
            }
        }

        [Fact]
        public void CopiesKeepTheValuesAndShareNothingWithTheSource()
        {
            var source = new TwitchRewardLine() { TargetFile = "a.gif", Box = "b", Tag = "t", Weight = 2, MediaVolume = 40, Duration = 3000, AutoStop = true };
            source.pos.Y = 7;
            source.RedAuthority.isVIP = true;

            // Copy returns the base TwitchExecLine, CopyThis keeps the runtime type, and
            // CopyAsReward and CopyAsCommand convert between the two line kinds.
            Assert.IsType<TwitchExecLine>(source.Copy());
            Assert.IsType<TwitchRewardLine>(source.CopyThis());
            Assert.IsType<TwitchCommandLine>(source.CopyThis().CopyAsCommand().CopyThis());
            foreach (var copy in new TwitchExecLine[] { source.Copy(), source.CopyThis(), source.CopyAsReward(), source.CopyAsCommand() })
            {
                Assert.Equal((TELType.Graphic, "a.gif", "b", "t", 2m, 40m, 3000m, true), (copy.type, copy.TargetFile, copy.Box, copy.Tag, copy.Weight, copy.MediaVolume, copy.Duration, copy.AutoStop));
                Assert.Equal(7m, copy.pos.Y);
                Assert.True(copy.RedAuthority.isVIP);
                // Each copy is changed only after its checks. A copy sharing pos or RedAuthority
                // with the source or an earlier copy would already show 8 or false and fail above;
                // the final asserts cover the last copy.
                copy.pos.Y = 8;
                copy.RedAuthority.isVIP = false;
            }
            Assert.Equal(7m, source.pos.Y);
            Assert.True(source.RedAuthority.isVIP);
        }
    }
}
