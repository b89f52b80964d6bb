using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

namespace TwitchAccount
{
    /// <summary>
    /// Fields start as empty strings, so a new instance serializes to empty elements and no field
    /// is null before Load.
    /// </summary>
    public class TwitchAccountInfoData
    {
        public String clientId = "";
        public String channelId = "";
        public String twitchAuth = "";
    }
    public class TwitchAccountInfo
    {
        public bool Save(String filename)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TwitchAccountInfoData));
                // The false argument overwrites any existing file, and UTF8Encoding(false) writes
                // no byte-order mark.
                StreamWriter sw = new StreamWriter(filename, false, new UTF8Encoding(false));
                serializer.Serialize(sw, tdata);
                sw.Close();
                // The method never returns false: it returns true or the exception propagates to
                // the caller.
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool Load(String filename)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TwitchAccountInfoData));
                // Closed on leaving the block, also when deserialization throws.
                using StreamReader sr = new StreamReader(filename, new UTF8Encoding(false));
                XmlReaderSettings settings = new XmlReaderSettings();
                // A document containing a DOCTYPE throws here, and a null resolver stops any
                // external resources from being fetched.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(sr, settings);
                // tdata is replaced only when deserialization succeeds, so a failed Load keeps the
                // previous values.
                tdata = (TwitchAccountInfoData)serializer.Deserialize(reader);
                sr.Close();
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Save writes this instance and Load replaces it.
        /// </summary>
        public TwitchAccountInfoData tdata = new TwitchAccountInfoData();
    }
}
