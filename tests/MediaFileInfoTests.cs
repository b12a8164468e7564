/*
 * Checks how MediaFileInfo settles its MediaFileType and what survives copying it. While nothing
 * has been set, the type is derived from the codec lists in the general section; once a value is
 * set, that value takes over. DeepClone and a BinaryFormatter round trip are then compared on the
 * type and on the essential file name.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using MediaInfoProvider;
using Xunit;

namespace elteNo.Tests
{
    public class MediaFileInfoTests
    {
        /// <summary>
        /// Builds a fresh info with only the six codec lists filled, then reads the derived type.
        /// </summary>
        private static MediaFileType TypeWith(string chapters, string menu, string text, string image, string audio, string video)
        {
            MediaFileInfo info = new MediaFileInfo();
            info.InfoGeneral.Chapters_Codec_List = chapters;
            info.InfoGeneral.Menu_Codec_List = menu;
            info.InfoGeneral.Text_Codec_List = text;
            info.InfoGeneral.Image_Codec_List = image;
            info.InfoGeneral.Audio_Codec_List = audio;
            info.InfoGeneral.Video_Codec_List = video;
            return info.MediaFileType;
        }

        [Fact]
        public void MediaFileTypeFollowsTheCodecListsWithTheirPrecedence()
        {
            // Each row fills one more list, and the result moves to the newest one. Video beats
            // audio, audio beats image, and image beats text, menu and chapters in that order.
            Assert.Equal(MediaFileType.Chapters, TypeWith("Chapters", "", "", "", "", ""));
            Assert.Equal(MediaFileType.Menu, TypeWith("Chapters", "Menu", "", "", "", ""));
            Assert.Equal(MediaFileType.Text, TypeWith("Chapters", "Menu", "UTF-8", "", "", ""));
            Assert.Equal(MediaFileType.Image, TypeWith("Chapters", "Menu", "UTF-8", "PNG", "", ""));
            Assert.Equal(MediaFileType.Audio, TypeWith("Chapters", "Menu", "UTF-8", "PNG", "AAC", ""));
            Assert.Equal(MediaFileType.Video, TypeWith("Chapters", "Menu", "UTF-8", "PNG", "AAC", "AVC"));

            // Unknown with no codecs, and worked out again on the next read once a list is filled.
            MediaFileInfo info = new MediaFileInfo();
            Assert.Equal(MediaFileType.Unknown, info.MediaFileType);
            info.InfoGeneral.Audio_Codec_List = "AAC";
            Assert.Equal(MediaFileType.Audio, info.MediaFileType);

            // A set type stays, whatever the lists say.
            info.MediaFileType = MediaFileType.Image;
            info.InfoGeneral.Video_Codec_List = "AVC";
            Assert.Equal(MediaFileType.Image, info.MediaFileType);
        }

        [Fact]
        public void DeepCloneAndBinaryRoundTripKeepTypeAndEssentials()
        {
            // The type is set, not derived from the lists, so only a copied type gives Video back.
            MediaFileInfo info = new MediaFileInfo();
            info.MediaFileType = MediaFileType.Video;
            info.InfoEssential.FileName = "/media/clip.mp4";

            MediaFileInfo clone = info.DeepClone();
            // The clone is a new object that still carries the type that was set.
            Assert.NotSame(info, clone);
            Assert.Equal(MediaFileType.Video, clone.MediaFileType);

            MediaFileInfo back;
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, info);
                stream.Position = 0;
                back = (MediaFileInfo)formatter.Deserialize(stream);
            }
            Assert.Equal(MediaFileType.Video, back.MediaFileType);
            Assert.Equal("/media/clip.mp4", back.InfoEssential.FileName);
            // Serialization keeps only the type and the essential data. Every other info section
            // comes back null, InfoGeneral included.
            Assert.Null(back.InfoGeneral);
            Assert.Null(back.InfoAudio);
            Assert.Null(back.InfoChapters);
            Assert.Null(back.InfoImage);
            Assert.Null(back.InfoMenu);
            Assert.Null(back.InfoText);
            Assert.Null(back.InfoVideo);
            Assert.Null(back.InfoShell32);
        }
    }
}
