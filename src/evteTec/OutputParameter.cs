/*
 * Parses one encoder option definition string into an ID, value, read-only flag, caption, category
 * and list of allowed values. The constructor first takes out an optional braced list of options,
 * then splits the rest on commas into at least three fields: a read-only marker, a field kept as
 * Unknown, and the value, whose "(…)" note is moved to ValueInfo. Known IDs then get a caption and
 * category, and some codec names and an AUTO frame rate are replaced by fixed values. Parsing
 * problems are only traced, and the object is still built with whatever was set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace evteTec
{
    public class OutputParameter
    {

        /// <summary>
        /// Leaves every field at its initial value: empty strings, an empty option list, not
        /// read-only and category Expert.
        /// </summary>
        public OutputParameter()
        { 
        }
        /// <summary>
        /// Example with ID "vcodec" and "readonly", "x", "h264 (H.264)", {"h264 (H.264)", "mpeg4"}:
        /// ValueOptions becomes [h264, mpeg4], ReadOnly true, Unknown "x", ValueString "h264
        /// (H.264)", ValueInfo "(H.264)", Caption "Video Codec", and Value "libx264". Fields
        /// themselves must not contain commas, since both lists are split on every comma.
        /// </summary>
        public OutputParameter(string ID, string s)
            : this()
        {
            // Kept before parsing because SetValueOptions reads originalString. SetValue reads what
            // is left once the options are taken out.
            originalString = s;

            s = SetValueOptions();
            SetValue(s);
            // ID is set only after parsing, and VerifyParameter below needs it.
            id = ID;
            VerifyParameter();
        }
        /// <summary>
        /// Caption and category are filled only when both ID and Value are non-empty; the codec
        /// mapping runs in every case.
        /// </summary>
        private void VerifyParameter()
        {
            if (ID != string.Empty && Value != string.Empty) 
            { 
                VerifyCaption();
            }
            VerifyCodec();
        }
        /// <summary>
        /// Matches ID and value case-insensitively and replaces the stored value whole, so "MP3"
        /// under acodec becomes "libmp3lame". An "r" value of AUTO in any case becomes 15.
        /// ValueString and ValueOptions keep the text as given.
        /// </summary>
        private void VerifyCodec()
        {
            string id = ID.Trim().ToLower();
            string val = Value.Trim().ToLower();
            if (id == "vcodec")
            {
                if (val == "xvid") Value = "libxvid";
                if (val == "h264") Value = "libx264";
            }
            if (id == "acodec")
            {
                if (val == "mp3") Value = "libmp3lame";
                if (val == "amr_nb") Value = "libopencore_amrnb";
                if (val == "mpeg4aac") Value = "libfaac";
            }            
            if (id == "r" && Value.Trim().ToUpper() == "AUTO")
            {
                Value = "15";
            }
        }
        /// <summary>
        /// Runs only while Caption is empty, so a caption set earlier is kept. An ID not listed is
        /// traced and keeps an empty caption and the default Expert category.
        /// </summary>
        private void VerifyCaption()
        {
            string idStr = ID.Trim().ToLower();

            if (Caption == string.Empty)
            {
                if (idStr == "t") { Caption = "Duration"; Category = OutputParameterCategory.General; }
                else if (idStr == "vcodec") { Caption = "Video Codec"; Category = OutputParameterCategory.Video; }
                else if (idStr == "s") { Caption = "Video Size"; Category = OutputParameterCategory.Video; }
                else if (idStr == "r") { Caption = "Frame Rate"; Category = OutputParameterCategory.Video; }
                else if (idStr == "bt") { Caption = "Bitrate Tolerance"; Category = OutputParameterCategory.Video; }
                else if (idStr == "acodec") { Caption = "Audio Codec"; Category = OutputParameterCategory.Audio; }
                else if (idStr == "ab") { Caption = "Audio Bit Rate"; Category = OutputParameterCategory.Audio; }
                else if (idStr == "ar") { Caption = "Sample Rate"; Category = OutputParameterCategory.Audio; }
                else if (idStr == "ac") { Caption = "Channels"; Category = OutputParameterCategory.Audio; }
                else if (idStr == "b") { Caption = "Bit Rate"; Category = OutputParameterCategory.Video; }
                else if (idStr == "vn") { Caption = "Disable video"; Category = OutputParameterCategory.Video; }
                else if (idStr == "bitexact") { Caption = "Bitexact"; Category = OutputParameterCategory.Expert; }
                else if (idStr == "flags") { Caption = "Flags"; Category = OutputParameterCategory.Expert; }
                else if (idStr == "coder") { Caption = "coder"; Category = OutputParameterCategory.Expert; }
                else if (idStr == "bufsize") { Caption = "Buffer Size"; Category = OutputParameterCategory.Video; }
                else if (idStr == "g") { Caption = "GOP"; Category = OutputParameterCategory.Expert; }
                else if (idStr == "qscale") { Caption = "Q Scale"; Category = OutputParameterCategory.Expert; }

                else if (idStr == "maxrate") { Caption = "Bit Rate Max"; Category = OutputParameterCategory.General; }
                else if (idStr == "level") { Caption = "Level"; Category = OutputParameterCategory.Video; }
                else if (idStr == "standard") { Caption = "Standard"; Category = OutputParameterCategory.Video; }
                else if (idStr == "minrate") { Caption = "Bit Rate Min"; Category = OutputParameterCategory.General; }
                else if (idStr == "id3v1") { Caption = "ID3v1"; Category = OutputParameterCategory.Audio; }
                else if (idStr == "id3v2") { Caption = "ID3v2"; Category = OutputParameterCategory.Audio; }
                else if (idStr == "target") { Caption = "Target"; Category = OutputParameterCategory.General; }
                else if (idStr == "scan_offset") { Caption = "scan_offset"; Category = OutputParameterCategory.Expert; }
                else if (idStr == "t") { Caption = "Duration"; Category = OutputParameterCategory.General; }
                else if (idStr == "vtag") { Caption = "Force video tag/fourcc"; Category = OutputParameterCategory.Expert; }
                else TraceError();
            }
        }
        /// <summary>
        /// Needs at least three comma-separated fields once the option list is removed; fields
        /// after the third are ignored. With fewer, only a trace is written and all these fields
        /// stay at their defaults.
        /// </summary>
        private void SetValue(string s)
        {
            string[] vals = s.Split(',');
            if (vals.Length > 2)
            {
                vals = TrimValues(vals);
                readOnly = GetValueReadOnly(vals[0]);
                unknown = vals[1];
                valueString = vals[2];
                // value is the third field trimmed and without its "(…)" note, while valueString
                // keeps the note.
                value = ValueVerify(ValueRemoveInfo(vals[2], out valueInfo));
            }
            else TraceError();
        }
        private string ValueVerify(string value)
        {
            return value.Trim();
        }
        /// <summary>
        /// "0" means editable and READONLY in any letter case means read-only; any other text is
        /// traced and treated as editable.
        /// </summary>
        private bool GetValueReadOnly(string s)
        {
            bool res = false;
            if (s.Trim() == "0") res = false;
            else if (s.Trim().ToUpper() == "READONLY") res = true;
            else TraceError();
            return res;
        }
        /// <summary>
        /// Trims spaces and surrounding double quotes in place and returns the same array.
        /// </summary>
        private string[] TrimValues(string[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = values[i].Trim().Trim(new Char[] { '"' }).Trim();
            }
            return values;
        }
        /// <summary>
        /// Only the first '{' and the first '}' count. If '}' comes first, no options are read.
        /// Each option loses its "(…)" note, so {"a (x)", "b"} yields ["a", "b"]. Returns the string
        /// without the list and the comma that parts it from the fields.
        /// </summary>
        private string SetValueOptions()
        {
            string s = originalString;
            int start = originalString.IndexOf('{');
            int end   = originalString.IndexOf('}');
            if (start >= 0 && end >= 0 && end >= start)
            { 
                string strValueOptions = s.Substring(start, (end - start) + 1);
                // Replace removes every occurrence of the braced text, and trimming commas drops
                // the separator left before or after it.
                s = s.Replace(strValueOptions, string.Empty).Trim().Trim(',');
                strValueOptions = strValueOptions.Trim().TrimStart(new Char[] { '{' }).TrimEnd(new Char[] { '}' });
                string[] values = strValueOptions.Split(',');
                for (int i = 0; i < values.Length; i++)
                {
                    string str = string.Empty;
                    string val = values[i].Trim().Trim(new Char[] { '"' }).Trim();
                    val = ValueRemoveInfo(val , out str);
                    valueOptions.Add(val);
                }
            }
            return s;
        }
        /// <summary>
        /// Only the first "(" and the first ")" count, and Replace removes every copy of the note.
        /// Without a complete pair the string comes back unchanged and valueInfo is empty.
        /// </summary>
        private string ValueRemoveInfo(string s, out string valueInfo)
        {
            string str = s;
            valueInfo = string.Empty;
            int start = s.IndexOf('(');
            int end = s.IndexOf(')');
            if (start >= 0 && end >= 0 && end >= start)
            {
                valueInfo = str.Substring(start, (end - start) + 1);
                str = str.Replace(valueInfo, string.Empty).Trim();
            }
            return str;
        }

        /// <summary>
        /// Display group assigned by VerifyCaption.
        /// </summary>
        public enum OutputParameterCategory : int
        {
            General,
            Audio,
            Video,
            Expert
        }

        #region Properties

        private string caption      = string.Empty;
        public string Caption       { get { return caption; }       set { caption = value; } }
        private string id           = string.Empty;
        public string ID            { get { return id; }            set { id = value; } }
        private bool   readOnly     = false;
        public bool ReadOnly        { get { return readOnly; }      set { readOnly = value; } }
        private string value        = string.Empty;
        public string Value         { get { return value; }         set { this.value = value; } }
        private string valueString  = string.Empty;
        public string ValueString   { get { return valueString; }   set { valueString = value; } }
      
        private string valueInfo    = string.Empty;
        public string ValueInfo     { get { return valueInfo; }     set { valueInfo = value; } }
        private List<string> valueOptions  = new List<string>();
        public List<string> ValueOptions { get { return valueOptions; } set { valueOptions = value; } }

        private OutputParameterCategory category = OutputParameterCategory.Expert;
        public OutputParameterCategory Category { get { return category; } set { category = value; } }

        /// <summary>
        /// The full definition string passed to the constructor; there is no public setter.
        /// </summary>
        private string originalString = string.Empty;
        public string OriginalString { get { return originalString; } }

        private string unknown = string.Empty;
        public string Unknown { get { return unknown; } set { unknown = value; } }

        /// <summary>
        /// Only writes a fixed trace line; parsing carries on with whatever values were already
        /// set.
        /// </summary>
        private void TraceError()
        {
            Trace.WriteLine("!!! Error Parsing !!!");
        }

        #endregion
    }
}
