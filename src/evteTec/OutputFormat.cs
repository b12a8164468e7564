using System;
using System.Xml;
using System.Xml.Serialization;

namespace evteTec
{
    /// <summary>
    /// An output profile, read from one .pf file in References.Profiles: the XML that
    /// XmlSerializer writes for an OutputFormat.
    /// </summary>
    [Serializable]
    public class OutputFormat
    {
        public OutputFormat()
        {
        }

        private string name = string.Empty;
        public string Name { get { return name; } set { name = value; } }

        /// <summary>
        /// Never returns null; a missing or unreadable file gives a new OutputFormat.
        /// </summary>
        public static OutputFormat LoadFromFile(string FileName)
        {
            OutputFormat format = null;
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(OutputFormat));
                using (XmlTextReader objStreamReader = new XmlTextReader(FileName))
                {
                    objStreamReader.XmlResolver = null;
                    format = (OutputFormat)x.Deserialize(objStreamReader);
                    objStreamReader.Close();
                }
            }
            catch (Exception)
            {
                format = new OutputFormat();
            }
            return format;
        }
    }
}
