/*
 * Starts the Windows Forms app on frmTest and defines the settings object that is saved as XML,
 * plus a list view column comparer. ApplicationSettings normalizes its paths on every get and set.
 * When a path is missing or blank it falls back to folders under the user's application data or
 * personal folder, and creates them if needed. Output formats come from "*.pf" profiles in a
 * References.Profiles folder beside the executable. LoadFromFile reloads those profiles after
 * every load, so any format list read from the file is replaced. ListViewExColumnSorter orders
 * list view items by the text of one column.
 */
namespace elteNo
{
    using evteTec;
    using syviRen_Helper;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for COM-based features such as the
        /// clipboard and common dialogs.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Visual styles must be enabled before any control is created, so this comes before
            // the form is built.
            Application.EnableVisualStyles();
            Application.Run(new frmTest());
        }
    }

    /// <summary>
    /// XmlSerializer writes and reads every public read/write property and public field except
    /// those marked XmlIgnore, so KeyManager and Registered are never persisted.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignTimeVisible(false)]
    public class ApplicationSettings
    {
        /// <summary>
        /// Defaults to the same palette that frmTest's KryptonManager sets.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.PaletteModeManager globalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Black;
        private string fileName = string.Empty;
        private OutputFormat outputFormatDefault = new OutputFormat();
        private List<OutputFormat> outputFormats = new List<OutputFormat>();
        private string outputDirectory = string.Empty;
        private string inputDirectory = string.Empty;
        private List<string> inputExtentions = new List<string>();
        private bool sameQuality = true;
        [System.Xml.Serialization.XmlIgnore]
        public KeyManager KeyManager = new KeyManager();
        private string registerUser = string.Empty;
        private string registerKey = string.Empty;

        /// <summary>
        /// XmlSerializer also calls this constructor during LoadFromFile, so building any instance
        /// fills the extension list and scans the profiles folder on disk.
        /// </summary>
        public ApplicationSettings()
        {
            this.inputExtentions = this.InputExtentionsVerify();
            this.OutputFormatsLoad();
        }

        public ComponentFactory.Krypton.Toolkit.PaletteModeManager GlobalPaletteMode
        {
            get
            {
                return this.globalPaletteMode;
            }
            set
            {
                this.globalPaletteMode = value;
            }
        }

        public string FileName
        {
            get
            {
                // The getter writes the normalized value back, so reading FileName never yields an
                // empty path.
                this.fileName = ApplicationSettings.FileNameVerify(this.fileName);
                return this.fileName;
            }
            set
            {
                this.fileName = ApplicationSettings.FileNameVerify(value);
            }
        }

        /// <summary>
        /// Keeps the given path only when it has both a directory part and a file name. For
        /// example, "settings.xml" has an empty directory part, so it becomes AppData\&lt;exe
        /// name&gt;\&lt;exe name&gt;.xml. Either way the result is made absolute by GetFullPath. If
        /// the fallback folder cannot be created, the error is swallowed and the path is still
        /// returned.
        /// </summary>
        private static string FileNameVerify(string fnFileName)
        {
            string str = fnFileName;
            if (string.IsNullOrEmpty(fnFileName) || (string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(fnFileName).Trim()) || string.IsNullOrEmpty(System.IO.Path.GetFileName(fnFileName).Trim())))
            {
                string path = System.IO.Path.Combine(System.IO.Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)), System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath));
                string fileName = System.IO.Path.GetFileName(System.IO.Path.ChangeExtension(System.Windows.Forms.Application.ExecutablePath, ".xml"));
                if (!System.IO.Directory.Exists(path))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    catch
                    {
                    }
                }
                str = System.IO.Path.Combine(path, fileName);
            }
            str = System.IO.Path.GetFullPath(str);
            return str;
        }

        /// <summary>
        /// Returns false and shows the exception text in a message box on any failure. In that case
        /// FileName keeps its old value, because the assignment follows the using block.
        /// </summary>
        public bool SaveToFile(string FileName)
        {
            bool success = false;
            try
            {
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(FileName))
                {
                    // Serializing calls every property getter, so the directories are normalized
                    // here and may be created on disk as a side effect.
                    new System.Xml.Serialization.XmlSerializer(typeof(ApplicationSettings)).Serialize(writer, this);
                    writer.Close();
                    success = true;
                }
                // Records the path only after a successful write, so a later Save() targets the
                // same file.
                this.FileName = FileName;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return success;
        }

        public bool Save()
        {
            // Goes through the FileName getter, so an instance that was never loaded or saved
            // writes to the default AppData path.
            return this.SaveToFile(this.FileName);
        }

        public static ApplicationSettings LoadFromFile(string FileName)
        {
            ApplicationSettings settings = null;
            if (System.IO.File.Exists(FileName))
            {
                try
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ApplicationSettings));
                    using (System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(FileName))
                    {
                        settings = (ApplicationSettings)serializer.Deserialize(reader);
                        reader.Close();
                    }
                    settings.FileName = FileName;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // A file that exists but cannot be read falls back to defaults after the user
                    // sees the error, instead of returning null.
                    settings = new ApplicationSettings();
                }
            }
            else
            {
                settings = new ApplicationSettings();
            }
            // Runs on every path, including the fallback ones, so the format list always reflects
            // the profiles folder at load time.
            settings.OutputFormatsLoad();
            return settings;
        }

        public static ApplicationSettings Load()
        {
            // FileNameVerify on an empty string yields the default AppData settings path.
            return LoadFromFile(FileNameVerify(string.Empty));
        }

        public OutputFormat OutputFormatDefault
        {
            // When the stored default is not an element of the list, it is replaced by the first
            // format whose name matches, compared trimmed and case-insensitively. An empty name is
            // first set to "XviD Movie". If nothing matches, the unmatched object is returned
            // unchanged.
            get
            {
                if (this.OutputFormats.IndexOf(this.outputFormatDefault) == -1)
                {
                    if (this.outputFormatDefault.Name == string.Empty)
                    {
                        this.outputFormatDefault.Name = "XviD Movie";
                    }
                    foreach (OutputFormat format in this.OutputFormats)
                    {
                        if (format.Name.ToLower().Trim() == this.outputFormatDefault.Name.ToLower().Trim())
                        {
                            this.outputFormatDefault = format;
                            break;
                        }
                    }
                }
                return this.outputFormatDefault;
            }
            set
            {
                this.outputFormatDefault = value;
            }
        }

        public List<OutputFormat> OutputFormats
        {
            get
            {
                if (this.outputFormats == null)
                {
                    this.outputFormats = new List<OutputFormat>();
                }
                // An empty list triggers a reload from disk, so assigning an empty list only lasts
                // until the next read.
                if (this.outputFormats.Count == 0)
                {
                    this.OutputFormatsLoad();
                }
                return this.outputFormats;
            }
            set
            {
                this.outputFormats = value;
            }
        }

        /// <summary>
        /// Clears the list, then adds one OutputFormat per "*.pf" file in the References.Profiles
        /// folder next to the executable.
        /// </summary>
        private void OutputFormatsLoad()
        {
            if (this.outputFormats == null)
            {
                this.outputFormats = new List<OutputFormat>();
            }
            this.outputFormats.Clear();
            string folderPath = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(System.Windows.Forms.Application.ExecutablePath));
            folderPath = System.IO.Path.Combine(folderPath, "References.Profiles");
            foreach (string profileFileName in System.IO.Directory.GetFiles(folderPath, "*.pf"))
            {
                OutputFormat item = OutputFormat.LoadFromFile(profileFileName);
                this.outputFormats.Add(item);
            }
        }

        public string OutputDirectory
        {
            get
            {
                this.outputDirectory = OutputDirectoryVerify(this.outputDirectory);
                return this.outputDirectory;
            }
            set
            {
                this.outputDirectory = OutputDirectoryVerify(value);
            }
        }

        /// <summary>
        /// A directory that is blank or does not exist is replaced by a subfolder of the user's
        /// personal (Documents) folder. A set value is therefore kept only if it already exists.
        /// Failure to create the fallback is ignored.
        /// </summary>
        private static string OutputDirectoryVerify(string directory)
        {
            string str = directory;
            if (string.IsNullOrEmpty(directory.Trim()) || !System.IO.Directory.Exists(directory))
            {
                str = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "dorveRa Video Converter");
            }
            str = System.IO.Path.GetFullPath(str);
            if (!System.IO.Directory.Exists(str))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(str);
                }
                catch
                {
                }
            }
            return str;
        }

        public string InputDirectory
        {
            get
            {
                this.inputDirectory = InputDirectoryVerify(this.inputDirectory);
                return this.inputDirectory;
            }
            set
            {
                this.inputDirectory = InputDirectoryVerify(value);
            }
        }

        /// <summary>
        /// Same rules as OutputDirectoryVerify, except the fallback is the personal folder itself
        /// rather than a subfolder.
        /// </summary>
        private static string InputDirectoryVerify(string directory)
        {
            string str = directory;
            if (string.IsNullOrEmpty(directory.Trim()) || !System.IO.Directory.Exists(directory))
            {
                str = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "");
            }
            str = System.IO.Path.GetFullPath(str);
            if (!System.IO.Directory.Exists(str))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(str);
                }
                catch
                {
                }
            }
            return str;
        }

        public List<string> InputExtentions
        {
            get
            {
                // Every read replaces the field with the built-in list, so values that were set or
                // deserialized are discarded at that point.
                this.inputExtentions = this.InputExtentionsVerify();
                return this.inputExtentions;
            }
            set
            {
                this.inputExtentions = value;
            }
        }

        /// <summary>
        /// Reads the field directly instead of the property, so a list assigned through the setter
        /// is honoured until the property getter next runs. For example, "clip.AVI" yields ".AVI",
        /// which lowercases to ".avi" and matches. A name with no extension yields "" and matches
        /// nothing.
        /// </summary>
        public bool InputExtentionsIsOK(string fnFileName)
        {
            bool isOK = false;
            string extension = System.IO.Path.GetExtension(fnFileName);
            foreach (string inputExtention in this.inputExtentions)
            {
                if (inputExtention.Trim().ToLower() == extension.Trim().ToLower())
                {
                    isOK = true;
                    break;
                }
            }
            return isOK;
        }

        public string InputExtentionsForFileDialog
        {
            get
            {
                string str = string.Empty;
                foreach (string inputExtention in this.InputExtentions)
                {
                    // Builds a file dialog pattern such as "*.avi;*.au;", then trims the trailing
                    // semicolon; an empty list gives an empty string.
                    str = str + "*" + inputExtention + ";";
                }
                return str.Trim(';');
            }
        }

        /// <summary>
        /// Returns a new list on each call, so callers never share or mutate a stored instance.
        /// </summary>
        private List<string> InputExtentionsVerify()
        {
            List<string> list = new List<string>();
            list.Add(".avi");
            list.Add(".au");
            list.Add(".amr");
            list.Add(".mpg");
            list.Add(".mpeg");
            list.Add(".ogg");
            list.Add(".wmv");
            list.Add(".asf");
            list.Add(".qt");
            list.Add(".mov");
            list.Add(".m2v");
            list.Add(".m1v");
            list.Add(".ts");
            list.Add(".m2ts");
            list.Add(".mp4");
            list.Add(".3gp");
            list.Add(".3g2");
            list.Add(".flv");
            list.Add(".fla");
            list.Add(".mp4");
            list.Add(".aac");
            list.Add(".rm");
            list.Add(".rmvb");
            list.Add(".dat");
            list.Add(".ac3");
            list.Add(".mkv");
            list.Add(".mka");
            list.Add(".aac");
            list.Add(".dv");
            list.Add(".nsv");
            list.Add(".xvid");
            list.Add(".divx");
            list.Add(".m4a");
            list.Add(".au");
            list.Add(".mka");
            list.Add(".mkv");
            list.Add(".mov");
            list.Add(".m4a");
            list.Add(".mp2");
            list.Add(".mp3");
            list.Add(".mp4");
            list.Add(".mpg");
            list.Add(".mpeg");
            list.Add(".ogg");
            list.Add(".ra");
            list.Add(".rm");
            list.Add(".vob");
            list.Add(".wav");
            list.Add(".wma");
            list.Add(".wmv");
            return list;
        }

        public bool SameQuality
        {
            get
            {
                return this.sameQuality;
            }
            set
            {
                this.sameQuality = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Registered
        {
            // Computed on each read from the trimmed RegisterKey and never saved, so registration
            // is rechecked every time it is queried.
            get
            {
                return this.KeyManager.KeyVerify(this.RegisterKey);
            }
        }

        public string RegisterUser
        {
            get
            {
                return this.registerUser;
            }
            set
            {
                this.registerUser = value;
            }
        }

        public string RegisterKey
        {
            get
            {
                // Trimmed on both set and get, so surrounding whitespace is removed whether the
                // key is assigned or deserialized.
                return this.registerKey.Trim();
            }
            set
            {
                this.registerKey = value.Trim();
            }
        }
    }
    /// <summary>
    /// Casts both arguments to ListViewItem, so it suits sorting a list view's items.
    /// </summary>
    public class ListViewExColumnSorter : System.Collections.IComparer
    {
        private int ColumnToSort;
        private System.Windows.Forms.SortOrder OrderOfSort;
        private System.Collections.CaseInsensitiveComparer ObjectCompare;

        public ListViewExColumnSorter()
        {
            ColumnToSort = 0;
            OrderOfSort = System.Windows.Forms.SortOrder.None;
            ObjectCompare = new System.Collections.CaseInsensitiveComparer();
        }

        /// <summary>
        /// Compares the SortColumn sub-item text case-insensitively and negates the result for
        /// Descending. For example, "abc" vs "ABD" gives a negative value ascending and a positive
        /// one descending. With SortOrder.None every pair compares equal. SortColumn must be a
        /// valid sub-item index in both items.
        /// </summary>
        public int Compare(object x, object y)
        {
            int compareResult;
            System.Windows.Forms.ListViewItem listviewX;
            System.Windows.Forms.ListViewItem listviewY;

            listviewX = (System.Windows.Forms.ListViewItem)x;
            listviewY = (System.Windows.Forms.ListViewItem)y;

            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
            if (OrderOfSort == System.Windows.Forms.SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (OrderOfSort == System.Windows.Forms.SortOrder.Descending)
            {
                return (-compareResult);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Index into SubItems; 0 selects the item's own text.
        /// </summary>
        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        public System.Windows.Forms.SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }
    }
}
