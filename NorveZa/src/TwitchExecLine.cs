using System.IO;
using System.Runtime.Serialization;
using RedeemAuthority;

namespace TwitchRewardsSettings
{
    public enum TELType { NO, Graphic, Music, Movie, Exec, Text, ChatToTwitch, OBSScene, OBSTransition, OBSSaveReplay }

    public enum TRPosType { RANDOM, FIX }

    [DataContract(Namespace = "")]
    public class TRPos
    {
        [DataMember] public decimal X;
        [DataMember] public decimal Y;
        [DataMember] public TRPosType PosType;
    }

    /// <summary>
    /// One media or action that a trigger fires. This is also what a test run sends to the overlay
    /// as JSON, so the member names are the overlay's field names.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TwitchExecLine
    {
        // The stored file is read back without going through the TargetFile setter, so a loaded
        // line keeps its stored type.
        [DataMember(Name = "TargetFile")] private string targetFile = "";
        [DataMember] public TELType ExecType = TELType.NO;
        [DataMember] public string Box = "";
        [DataMember] public string Tag = "";
        [DataMember] public decimal Weight = 0;
        [DataMember] public TRPos pos = new TRPos();
        [DataMember] public decimal MediaVolume = 100;
        [DataMember] public decimal MediaSize = 100;
        [DataMember] public decimal Delay = 0;
        [DataMember] public decimal Duration = 0;
        [DataMember] public bool AutoStop = false;
        [DataMember] public decimal GlobalCoolTime = 0;
        [DataMember] public decimal UserCoolTime = 0;
        [DataMember] public RedeemAuthorities RedAuthority = new RedeemAuthorities();

        /// <summary>
        /// Setting the file also sets the type from its extension; a text kind is set after it.
        /// </summary>
        public string TargetFile
        {
            get { return targetFile; }
            set
            {
                targetFile = value;
                ExecType = AutoDetectFileType(value);
            }
        }

        public TELType type
        {
            get { return ExecType; }
            set { ExecType = value; }
        }

        /// <summary>
        /// The groups follow the file dialog's filter: Movie, Sound, Image and Exec.
        /// </summary>
        public static TELType AutoDetectFileType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".mpeg":
                case ".webm":
                case ".mp4":
                    return TELType.Movie;
                case ".mp3":
                case ".wav":
                case ".ogg":
                    return TELType.Music;
                case ".jpg":
                case ".jpeg":
                case ".png":
                case ".gif":
                    return TELType.Graphic;
                case ".exe":
                case ".com":
                case ".bat":
                case ".cmd":
                    return TELType.Exec;
                default:
                    return TELType.NO;
            }
        }

        /// <summary>
        /// A line with a weight takes part in the lottery of its box.
        /// </summary>
        public bool HasWeight()
        {
            return Weight > 0;
        }

        public TwitchExecLine Copy()
        {
            return CopyAs<TwitchExecLine>();
        }

        public TwitchExecLine CopyThis()
        {
            if (this is TwitchRewardLine)
                return CopyAsReward();
            if (this is TwitchCommandLine)
                return CopyAsCommand();
            return Copy();
        }

        public TwitchRewardLine CopyAsReward()
        {
            return CopyAs<TwitchRewardLine>();
        }

        public TwitchCommandLine CopyAsCommand()
        {
            return CopyAs<TwitchCommandLine>();
        }

        private TT CopyAs<TT>() where TT : TwitchExecLine, new()
        {
            return new TT()
            {
                targetFile = targetFile,
                ExecType = ExecType,
                Box = Box,
                Tag = Tag,
                Weight = Weight,
                pos = new TRPos() { X = pos.X, Y = pos.Y, PosType = pos.PosType },
                MediaVolume = MediaVolume,
                MediaSize = MediaSize,
                Delay = Delay,
                Duration = Duration,
                AutoStop = AutoStop,
                GlobalCoolTime = GlobalCoolTime,
                UserCoolTime = UserCoolTime,
                RedAuthority = new RedeemAuthorities(
                    RedAuthority.isBroadcaster,
                    RedAuthority.isMod,
                    RedAuthority.isVIP,
                    RedAuthority.isFounder,
                    RedAuthority.isSubscriber
                ),
            };
        }
    }

    [DataContract(Namespace = "")]
    public class TwitchRewardLine : TwitchExecLine
    {
    }

    [DataContract(Namespace = "")]
    public class TwitchCommandLine : TwitchExecLine
    {
    }
}

namespace RedeemAuthority
{
    /// <summary>
    /// The user levels checked for a line in the viewer.
    /// </summary>
    [DataContract(Namespace = "")]
    public class RedeemAuthorities
    {
        [DataMember] public bool isBroadcaster;
        [DataMember] public bool isMod;
        [DataMember] public bool isVIP;
        [DataMember] public bool isFounder;
        [DataMember] public bool isSubscriber;

        public RedeemAuthorities()
        {
        }

        public RedeemAuthorities(bool broadcaster, bool moderator, bool vip, bool founder, bool subscriber)
        {
            isBroadcaster = broadcaster;
            isMod = moderator;
            isVIP = vip;
            isFounder = founder;
            isSubscriber = subscriber;
        }
    }
}
