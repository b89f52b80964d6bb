/*
 * Keeps, for rewards and for commands, a list of trigger keys, each with its own list of lines,
 * and reads and writes the whole set as one XML file in the working folder. A key is a TRTrigger,
 * and lookups are linear searches that compare keys with Equals, so a key with optional text is a
 * separate entry from the same name without it. The lists handed out by the lookups are the stored
 * ones, while the WithOdds variants build a fresh list for a single run by drawing one tag per
 * lottery box. Load replaces the whole settings object, and Save writes it out in full.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace TwitchRewardsSettings
{
    /// <summary>
    /// Two triggers with the same name and optional text are the same key.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TRTrigger
    {
        [DataMember] public string triggerName = "";
        [DataMember] public string triggerText = "";

        public TRTrigger()
        {
        }

        /// <summary>
        /// A trigger with no optional text.
        /// </summary>
        public TRTrigger(string name) : this(name, "")
        {
        }

        public TRTrigger(string name, string text)
        {
            triggerName = name;
            triggerText = text;
        }

        /// <summary>
        /// Both fields are compared with ordinal string equality, so ("r", "") and ("r", "opt") are
        /// different keys.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is TRTrigger tr && tr.triggerName == triggerName && tr.triggerText == triggerText;
        }

        public override int GetHashCode()
        {
            // The two fields are joined with a newline, so equal triggers always give the same
            // string and therefore the same hash, which matches Equals.
            return (triggerName + "\n" + triggerText).GetHashCode();
        }
    }

    /// <summary>
    /// The {0} is filled with the contract name of the line type, giving
    /// TriggerLinesOfTwitchRewardLine and TriggerLinesOfTwitchCommandLine in the file. Renaming it
    /// changes the element names, and a file written under one name is not read back under another.
    /// </summary>
    [DataContract(Name = "TriggerLinesOf{0}", Namespace = "")]
    public class TriggerLines<TL> where TL : TwitchExecLine
    {
        [DataMember] public TRTrigger Trigger;
        [DataMember] public List<TL> Lines;
    }

    [DataContract(Namespace = "")]
    public class TwitchExecSettings
    {
        /// <summary>
        /// These are lists rather than dictionaries, so the order in which keys were added survives
        /// a save and a reload. The Add methods do not check for an equal key, so a second equal
        /// entry is kept, but Find and the Has methods only ever reach the first one.
        /// </summary>
        [DataMember] public List<TriggerLines<TwitchRewardLine>> Rewards = new List<TriggerLines<TwitchRewardLine>>();
        [DataMember] public List<TriggerLines<TwitchCommandLine>> Commands = new List<TriggerLines<TwitchCommandLine>>();
        [DataMember] public decimal DefaultGlobalCoolTime;
        [DataMember] public decimal DefaultUserCoolTime;
    }

    /// <summary>
    /// Reward and command keys, in the order they were added, each with its list of lines.
    /// </summary>
    public class TwitchExecSettingsInfo
    {
        /// <summary>
        /// The generator is shared by every instance, so draws made in quick succession do not
        /// start from the same seed.
        /// </summary>
        private static readonly Random random = new Random();

        TwitchExecSettings tes = new TwitchExecSettings();

        /// <summary>
        /// The path is relative to the working folder.
        /// </summary>
        string savefile = "./twitchexecsettings.xml";

        public TwitchExecSettingsInfo() { }

        /// <summary>
        /// The default cool times live inside tes, so Save writes them together with the lines.
        /// </summary>
        public decimal DefaultGlobalCoolTime
        {
            get { return tes.DefaultGlobalCoolTime; }
            set { tes.DefaultGlobalCoolTime = value; }
        }

        public decimal DefaultUserCoolTime
        {
            get { return tes.DefaultUserCoolTime; }
            set { tes.DefaultUserCoolTime = value; }
        }

        /// <summary>
        /// ConvertAll returns a new list that holds the same TRTrigger objects, in stored order.
        /// </summary>
        public List<TRTrigger> RewardKeys() { return tes.Rewards.ConvertAll(e => e.Trigger); }
        public List<TRTrigger> CommandKeys() { return tes.Commands.ConvertAll(e => e.Trigger); }

        public bool HasRewardKey(TRTrigger tr) { return Find(tes.Rewards, tr) != null; }
        /// <summary>
        /// This overload only finds the key that has no optional text.
        /// </summary>
        public bool HasRewardKey(string name) { return HasRewardKey(new TRTrigger(name)); }
        public bool HasCommandKey(TRTrigger tr) { return Find(tes.Commands, tr) != null; }

        public void AddRewardLine(TRTrigger tr, List<TwitchRewardLine> lines)
        {
            tes.Rewards.Add(new TriggerLines<TwitchRewardLine>() { Trigger = tr, Lines = lines });
        }

        public void AddRewardLine(string name, List<TwitchRewardLine> lines) { AddRewardLine(new TRTrigger(name), lines); }

        public void AddCommandLine(TRTrigger tr, List<TwitchCommandLine> lines)
        {
            tes.Commands.Add(new TriggerLines<TwitchCommandLine>() { Trigger = tr, Lines = lines });
        }

        /// <summary>
        /// RemoveAll drops every equal entry; when nothing matches, the list is left as it was.
        /// </summary>
        public void RemoveRewardLine(TRTrigger tr) { tes.Rewards.RemoveAll(e => e.Trigger.Equals(tr)); }
        public void RemoveCommandLine(TRTrigger tr) { tes.Commands.RemoveAll(e => e.Trigger.Equals(tr)); }

        /// <summary>
        /// The stored list itself, so adding to it or removing from it changes the settings.
        /// </summary>
        public List<TwitchRewardLine> GetTwitchRewardLinesFromKey(TRTrigger tr) { return Find(tes.Rewards, tr); }
        public List<TwitchCommandLine> GetTwitchCommandLinesFromKey(TRTrigger tr) { return Find(tes.Commands, tr); }

        public List<TwitchRewardLine> GetTwitchRewardLinesFromKeyWithOdds(TRTrigger tr) { return WithOdds(Find(tes.Rewards, tr)); }
        public List<TwitchCommandLine> GetTwitchCommandLinesFromKeyWithOdds(TRTrigger tr) { return WithOdds(Find(tes.Commands, tr)); }

        private static List<TL> Find<TL>(List<TriggerLines<TL>> entries, TRTrigger tr) where TL : TwitchExecLine
        {
            // When no entry matches, ?. yields null rather than an empty list. The Has methods
            // rely on that null, and the Get methods pass it on to their callers.
            return entries.Find(e => e.Trigger.Equals(tr))?.Lines;
        }

        /// <summary>
        /// A new list for one run: every line without weight, and for each box one draw among its
        /// weighted lines, with chances in proportion to Weight. The drawn line's tag brings every
        /// weighted line of that box with the same tag.
        /// </summary>
        private static List<TL> WithOdds<TL>(List<TL> lines) where TL : TwitchExecLine
        {
            // Only weighted lines are grouped, keyed by Box. An empty box name is a box like any
            // other.
            var boxes = new Dictionary<string, List<TL>>();
            foreach (var line in lines)
            {
                if (!line.HasWeight())
                    continue;
                if (!boxes.ContainsKey(line.Box))
                    boxes.Add(line.Box, new List<TL>());
                boxes[line.Box].Add(line);
            }

            var drawnTags = new Dictionary<string, string>();
            foreach (var box in boxes)
            {
                decimal total = 0;
                box.Value.ForEach(l => total += l.Weight);
                // Next(1000000) returns 0 to 999999, so draw always falls in [0, total). Example:
                // weights 1 and 3 give total 4, and 500000 gives draw 2. The first line leaves 2 -
                // 1 = 1, and the second leaves 1 - 3 = -2 < 0, so the second line is drawn.
                // Because every weight is positive and together they add up to more than draw,
                // some line always takes the value below zero and Find does not return null.
                var draw = total * random.Next(1000000) / 1000000;
                var drawn = box.Value.Find(l => (draw -= l.Weight) < 0);
                // Each box key occurs once in boxes, so Add never meets a duplicate key here.
                drawnTags.Add(box.Key, drawn.Tag);
            }

            // Unweighted lines short-circuit the test, so drawnTags is only indexed for boxes that
            // were drawn. The original order is kept. Example: in box A with lines (x, 1), (y, 3),
            // (x, 2), drawing y keeps only the y line plus every unweighted line.
            return lines.FindAll(l => !l.HasWeight() || drawnTags[l.Box] == l.Tag);
        }

        /// <summary>
        /// A missing file returns false and leaves the settings empty.
        /// </summary>
        public bool Load()
        {
            // A missing file leaves tes as it was, which for a new instance means empty settings.
            if (!File.Exists(savefile)) return false;

            using (var xr = XmlReader.Create(savefile))
            {
                // The loaded object replaces tes outright, so edits that were not saved are lost.
                tes = (TwitchExecSettings)new DataContractSerializer(typeof(TwitchExecSettings)).ReadObject(xr);
            }
            return true;
        }

        public void Save()
        {
            // The file is written as UTF-8 without a byte-order mark.
            var xs = new XmlWriterSettings() { Encoding = new UTF8Encoding(false) };
            using (var xw = XmlWriter.Create(savefile, xs))
            {
                new DataContractSerializer(typeof(TwitchExecSettings)).WriteObject(xw, tes);
            }
        }
    }
}
