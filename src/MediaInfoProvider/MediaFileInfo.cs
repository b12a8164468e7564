/*
 * Gathers per-stream detail objects for one media file and classifies the file as video, audio,
 * image, text, menu or chapters. The MediaFileType property computes the type on demand from the
 * codec lists in InfoGeneral and caches it in a private field. DeepClone copies the object and
 * recursively clones any public field that holds a MediaFileInfo. Private helpers offer a second
 * classification by file-name extension, plus case-insensitive list matching and semicolon filter
 * parsing.
 */
namespace MediaInfoProvider
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Reflection;

    [Serializable]
    public class MediaFileInfo
    {
        public MediaFileInfo()
        {
        }

        /// <summary>
        /// Unknown doubles as the "not computed yet" marker, so a file that still classifies as
        /// Unknown is recomputed on every read. Setting Unknown forces the next read to compute the
        /// type again.
        /// </summary>
        public MediaFileType MediaFileType
        {
            get
            {
                if (this.mediaFileType == MediaInfoProvider.MediaFileType.Unknown)
                {
                    this.mediaFileType = this.GetMediaFileType();
                }
                return this.mediaFileType;
            }

            set
            {
                this.mediaFileType = value;
            }
        }

        /// <summary>
        /// Linear scan with an exact, case-sensitive match; returns the first matching index or -1.
        /// For example, {".avi", ".mkv"} with ".mkv" gives 1.
        /// </summary>
        private int ArrayIndexOf(string[] array, string S)
        {
            int index = -1;
            int last = array.Length - 1;
            int i = 0;
            while (i <= last)
            {
                if (array[i] == S)
                {
                    index = i;
                    break;
                }
                i++;
            }
            return index;
        }

        /// <summary>
        /// Scans from the end, so with duplicates the last matching index is returned. Both sides
        /// are trimmed and lowercased, so " MP3" matches ".mp3" only if the dots agree. A null
        /// element throws on ToString.
        /// </summary>
        private int ArrayListIndexOf(ArrayList arrayList, string S)
        {
            int index = -1;
            int i = arrayList.Count - 1;
            while (i >= 0)
            {
                if (arrayList[i].ToString().Trim().ToLower() == S.Trim().ToLower())
                {
                    index = i;
                    break;
                }
                i--;
            }
            return index;
        }

        /// <summary>
        /// MemberwiseClone copies every field by reference. GetFields() without flags returns only
        /// public fields of the runtime type, and only those holding a MediaFileInfo are replaced
        /// by recursive clones. All other references stay shared with the original.
        /// </summary>
        public virtual MediaFileInfo DeepClone()
        {
            MediaFileInfo clone = (MediaFileInfo) base.MemberwiseClone();
            FieldInfo[] fields = clone.GetType().GetFields();
            foreach (FieldInfo field in fields)
            {
                // The value is read from the original, though the clone holds the same reference
                // at this point.
                object value = field.GetValue(this);
                if (value is MediaFileInfo)
                {
                    field.SetValue(clone, ((MediaFileInfo) value).DeepClone());
                }
            }
            return clone;
        }

        /// <summary>
        /// The checks run in rising priority and each match overwrites the one before. The order is
        /// Video over Audio over Image over Text over Menu over Chapters, so a file with both audio
        /// and video codecs yields Video. A null InfoGeneral yields Unknown.
        /// </summary>
        private MediaFileType GetMediaFileType()
        {
            MediaFileType fileType = MediaInfoProvider.MediaFileType.Unknown;
            if (this.InfoGeneral != null)
            {
                if (this.InfoGeneral.Chapters_Codec_List.Length > 0)
                {
                    fileType = MediaInfoProvider.MediaFileType.Chapters;
                }
                if (this.InfoGeneral.Menu_Codec_List.Length > 0)
                {
                    fileType = MediaInfoProvider.MediaFileType.Menu;
                }
                if (this.InfoGeneral.Text_Codec_List.Length > 0)
                {
                    fileType = MediaInfoProvider.MediaFileType.Text;
                }
                if (this.InfoGeneral.Image_Codec_List.Length > 0)
                {
                    fileType = MediaInfoProvider.MediaFileType.Image;
                }
                if (this.InfoGeneral.Audio_Codec_List.Length > 0)
                {
                    fileType = MediaInfoProvider.MediaFileType.Audio;
                }
                if (this.InfoGeneral.Video_Codec_List.Length > 0)
                {
                    fileType = MediaInfoProvider.MediaFileType.Video;
                }
            }
            return fileType;
        }

        /// <summary>
        /// The path comes from the first source that is non-null and gives a non-empty name, tried
        /// in the order InfoEssential, InfoShell32, InfoGeneral.
        /// </summary>
        private MediaFileType GetMediaFileTypeEx()
        {
            MediaFileType fileType = MediaInfoProvider.MediaFileType.Unknown;
            string pathToParse = string.Empty;
            if ((this.InfoEssential != null) && (pathToParse == string.Empty))
            {
                pathToParse = this.InfoEssential.FileName;
            }
            if ((this.InfoShell32 != null) && (pathToParse == string.Empty))
            {
                pathToParse = this.InfoShell32.FileName;
            }
            if ((this.InfoGeneral != null) && (pathToParse == string.Empty))
            {
                pathToParse = this.InfoGeneral.CompleteName;
            }
            // The name is lowercased before the exact-match lookups, so "Clip.MKV" gives ".mkv"
            // and classifies as Video.
            string extension = Path.GetExtension(pathToParse.ToLower().Trim());
            string[] audioExtensions = new String[] { ".aac", ".ac3", ".aif", ".mid", ".mp2", ".mp3", ".mpa", ".oga", ".wav", ".wax", ".wma", ".mka", ".dts", ".ape", ".mac", ".flac", ".aiff", ".aifc", ".au", ".paf", ".sd2", ".w64", ".pvf", ".sds", ".avr", ".ra", ".snd" };
            string[] videoExtensions = new String[] { ".avi", ".divx", ".m1v", ".m2v", ".mpe", ".mpg", ".mpeg", ".mpv", ".ogg", ".ogv", ".qt", ".wmx", ".wvx", ".mkv", ".ogm", ".vob", ".mp4", ".mpgv", ".asf", ".mov", ".rm", ".rmvb", ".dat" };
            string[] imageExtensions = new String[] { ".bmp", ".gif", ".ico", ".jpg", ".jpeg", ".tif", ".tiff", ".iff", ".ani", ".dib", ".cur", ".emf", ".eps", ".jpe", ".pbm", ".pcx", ".pgm", ".png", ".psd", ".tga", ".wmf", ".rle" };

            // Video is tested first, then audio, then image. For example, ".ogg" counts as Video
            // while ".oga" counts as Audio, and an unlisted extension stays Unknown.
            if (this.ArrayIndexOf(videoExtensions, extension) > -1)
            {
                fileType = MediaInfoProvider.MediaFileType.Video;
            }
            else if (this.ArrayIndexOf(audioExtensions, extension) > -1)
            {
                fileType = MediaInfoProvider.MediaFileType.Audio;
            }
            else if (this.ArrayIndexOf(imageExtensions, extension) > -1)
            {
                fileType = MediaInfoProvider.MediaFileType.Image;
            }
            return fileType;
        }

        /// <summary>
        /// Splits on ';', trims and lowercases each part, and drops blank ones. For example, "
        /// .MP3; ;.wav " becomes [".mp3", ".wav"].
        /// </summary>
        private ArrayList StringToFilterList(string S)
        {
            ArrayList filters = new ArrayList();
            string[] parts = S.Split(';');
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i].Trim() != string.Empty)
                {
                    filters.Add(parts[i].Trim().ToLower());
                }
            }
            return filters;
        }

        /// <summary>
        /// This field is serialized, so a cached type outlives serialization even when the detail
        /// objects are left out.
        /// </summary>
        private MediaFileType mediaFileType = MediaInfoProvider.MediaFileType.Unknown;
        [NonSerialized]
        public MediaFileInfoGeneral InfoGeneral = new MediaFileInfoGeneral();
        [NonSerialized]
        public MediaFileInfoAudio InfoAudio = new MediaFileInfoAudio();
        [NonSerialized]
        public MediaFileInfoChapters InfoChapters = new MediaFileInfoChapters();
        [NonSerialized]
        public MediaFileInfoImage InfoImage = new MediaFileInfoImage();
        [NonSerialized]
        public MediaFileInfoMenu InfoMenu = new MediaFileInfoMenu();
        [NonSerialized]
        public MediaFileInfoText InfoText = new MediaFileInfoText();
        [NonSerialized]
        public MediaFileInfoVideo InfoVideo = new MediaFileInfoVideo();
        [NonSerialized]
        public Shell32Info.MediaFileInfoShell32 InfoShell32 = new Shell32Info.MediaFileInfoShell32();
        /// <summary>
        /// This is the only detail object without NonSerialized, so it alone is kept in serialized
        /// data.
        /// </summary>
        public MediaFileInfoEssential InfoEssential = new MediaFileInfoEssential();
    }
}
