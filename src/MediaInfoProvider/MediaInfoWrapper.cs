/*
 * Defines a bit-valued kind for each stream type and one serializable class per stream kind:
 * video, audio, chapters, image, menu and text. Each class is a flat set of public string fields,
 * and two small classes hold only a file name. Every field starts as an empty string except
 * Encryption in the image class, which starts null. The classes have no methods, so whatever reads
 * media details assigns their fields directly, and the Serializable attribute lets binary
 * serialization write instances and read them back by field name.
 */
using System;
using WelsaRio.Util;
namespace MediaInfoProvider
{
	/// <summary>
	/// Each named value is a distinct power of two, so kinds combine with bitwise OR into one int:
	/// Audio | Video is 1 + 64 = 65, and (65 &amp; Video) != 0 tests for video. The enum has no
	/// Flags attribute, so ToString on 65 gives "65" rather than member names. Unknown is 0, so
	/// testing a mask against it with &amp; is always false; compare with == instead.
	/// </summary>
	public enum MediaFileType : int
	{
		Unknown			= 0,
		Audio			= 1,
		Chapters		= 2,
		General			= 4,
		Image			= 8,
		Menu			= 16,
		Text			= 32,
		Video			= 64,
	}

	/// <summary>
	/// Video stream details. As with the other classes here, binary serialization records the type
	/// name and each field name, so renaming the class or a field stops stored instances from
	/// reading back.
	/// </summary>
	[Serializable()]
	public class MediaFileInfoVideo
	{
		/// <summary>
		/// The seven fields from Count to UniqueID open every stream class in this file in the same
		/// order; in the image class they follow Encryption.
		/// </summary>
		public string Count								=string.Empty;
		public string StreamCount						=string.Empty;
		/// <summary>
		/// This is a string field, not the StreamKind enum from MediaInfoLib, which this file does
		/// not import. An enum value must be turned into text before it is assigned here.
		/// </summary>
		public string StreamKind						=string.Empty;
		public string StreamKindID						=string.Empty;
		public string Inform							=string.Empty;
		public string ID								=string.Empty;
		public string UniqueID							=string.Empty;
		public string Codec								=string.Empty;
		public string Codec__String						=string.Empty;
		public string Codec__Family						=string.Empty;
		public string Codec__Info						=string.Empty;
		public string Codec__Url						=string.Empty;
		public string Codec_Profile						=string.Empty;
		public string Codec_Settings					=string.Empty;
		/// <summary>
		/// The Codec_Settings__ detail fields appear only in the video class; the audio class has
		/// Codec_Settings_Automatic instead. Each is a separate string with no link to
		/// Codec_Settings.
		/// </summary>
		public string Codec_Settings__PacketBitStream	=string.Empty;
		public string Codec_Settings__BVOP				=string.Empty;
		public string Codec_Settings__QPel				=string.Empty;
		public string Codec_Settings__GMC				=string.Empty;
		public string Codec_Settings__GMC__String		=string.Empty;
		public string Codec_Settings__Matrix			=string.Empty;
		public string Codec_Settings__Matrix_Data		=string.Empty;
		public string PlayTime							=string.Empty;
		public string PlayTime__String					=string.Empty;
		public string PlayTime__String1					=string.Empty;
		public string PlayTime__String2					=string.Empty;
		public string PlayTime__String3					=string.Empty;
		public string BitRate							=string.Empty;
		public string BitRate__String					=string.Empty;
		public string BitRate_Mode						=string.Empty;
		/// <summary>
		/// Width, Height and AspectRatio are separate strings, and AspectRatio is not computed from
		/// the other two. A 1920 by 1080 stream still reads an empty AspectRatio until it is
		/// assigned.
		/// </summary>
		public string Width								=string.Empty;
		public string Width__String						=string.Empty;
		public string Height							=string.Empty;
		public string Height__String					=string.Empty;
		public string AspectRatio						=string.Empty;
		public string AspectRatio__String				=string.Empty;
		public string FrameRate							=string.Empty;
		public string FrameRate__String					=string.Empty;
		/// <summary>
		/// Rates are text, so checking that FrameRate lies between FrameRate_Min and FrameRate_Max
		/// needs all three parsed first; as strings, "9" compares greater than "25".
		/// </summary>
		public string FrameRate_Min						=string.Empty;
		public string FrameRate_Min__String				=string.Empty;
		public string FrameRate_Max						=string.Empty;
		public string FrameRate_Max__String				=string.Empty;
		public string Standard							=string.Empty;
		public string FrameCount						=string.Empty;
		public string Resolution						=string.Empty;
		public string Resolution__String				=string.Empty;
		public string Chroma							=string.Empty;
		public string Interlacement						=string.Empty;
		public string Interlacement__String				=string.Empty;
		public string Delay								=string.Empty;
		public string Delay__String						=string.Empty;
		public string Delay__String1					=string.Empty;
		public string Delay__String2					=string.Empty;
		public string Delay__String3					=string.Empty;
		public string StreamSize						=string.Empty;
		public string StreamSize__String				=string.Empty;
		public string StreamSize__String1				=string.Empty;
		public string StreamSize__String2				=string.Empty;
		public string StreamSize__String3				=string.Empty;
		public string StreamSize__String4				=string.Empty;
		public string Title								=string.Empty;
		public string Encoded_Library					=string.Empty;
		public string Encoded_Library__String			=string.Empty;
		public string Encoded_Library__Date				=string.Empty;
		public string Encoded_Library_Settings			=string.Empty;
		/// <summary>
		/// Language_More has one underscore where Language__String has two. Names are matched
		/// exactly by the compiler and by binary serialization.
		/// </summary>
		public string Language							=string.Empty;
		public string Language__String					=string.Empty;
		public string Language_More						=string.Empty;
		public string Encoded_Date						=string.Empty;
		public string Tagged_Date						=string.Empty;
		public string Coherency__PlayTime				=string.Empty;
		public string Encryption						=string.Empty;
	}

	/// <summary>
	/// Audio stream details. Unlike the video class, it carries channel, sampling, ReplayGain and
	/// Video0_Delay fields, and it has no width, height or frame rate.
	/// </summary>
	[Serializable()]
	public class MediaFileInfoAudio
	{
		public string Count								=string.Empty;
		public string StreamCount						=string.Empty;
		public string StreamKind						=string.Empty;
		public string StreamKindID						=string.Empty;
		public string Inform							=string.Empty;
		public string ID								=string.Empty;
		public string UniqueID							=string.Empty;
		public string Codec								=string.Empty;
		public string Codec__String						=string.Empty;
		public string Codec__Family						=string.Empty;
		public string Codec__Info						=string.Empty;
		public string Codec__Url						=string.Empty;
		public string Codec_Profile						=string.Empty;
		public string Codec_Settings					=string.Empty;
		public string Codec_Settings_Automatic			=string.Empty;
		public string PlayTime							=string.Empty;
		public string PlayTime__String					=string.Empty;
		public string PlayTime__String1					=string.Empty;
		public string PlayTime__String2					=string.Empty;
		public string PlayTime__String3					=string.Empty;
		public string BitRate							=string.Empty;
		public string BitRate__String					=string.Empty;
		public string BitRate_Mode						=string.Empty;
		/// <summary>
		/// Channel___s___ has three underscores on each side of s, and Channel___s_____String has
		/// five before String; code must use these exact names.
		/// </summary>
		public string Channel___s___					=string.Empty;
		public string Channel___s_____String			=string.Empty;
		public string CodecPositions					=string.Empty;
		/// <summary>
		/// SamplingRate and SamplingCount are text, so a rate of 48000 is held as "48000" and must
		/// be parsed for arithmetic.
		/// </summary>
		public string SamplingRate						=string.Empty;
		public string SamplingRate__String				=string.Empty;
		public string SamplingCount						=string.Empty;
		public string Resolution						=string.Empty;
		public string Resolution__String				=string.Empty;
		public string Delay								=string.Empty;
		public string Delay__String						=string.Empty;
		public string Delay__String1					=string.Empty;
		public string Delay__String2					=string.Empty;
		public string Delay__String3					=string.Empty;
		/// <summary>
		/// The Video0_Delay fields appear in the audio and text classes but not in the video class;
		/// each is a separate string from Delay.
		/// </summary>
		public string Video0_Delay						=string.Empty;
		public string Video0_Delay__String				=string.Empty;
		public string Video0_Delay__String1				=string.Empty;
		public string Video0_Delay__String2				=string.Empty;
		public string Video0_Delay__String3				=string.Empty;
		public string ReplayGain_Gain					=string.Empty;
		public string ReplayGain_Peak					=string.Empty;
		public string StreamSize						=string.Empty;
		public string StreamSize__String				=string.Empty;
		public string StreamSize__String1				=string.Empty;
		public string StreamSize__String2				=string.Empty;
		public string StreamSize__String3				=string.Empty;
		public string StreamSize__String4				=string.Empty;
		public string Title								=string.Empty;
		public string Encoded_Library					=string.Empty;
		public string Encoded_Library_Settings			=string.Empty;
		public string Language							=string.Empty;
		public string Language__String					=string.Empty;
		public string Language_More						=string.Empty;
		public string Encoded_Date						=string.Empty;
		public string Tagged_Date						=string.Empty;
		public string Encryption						=string.Empty;
	}

	/// <summary>
	/// Chapter details in 14 fields, with Total a string like the rest. There is no play time, size
	/// or date field, so chapter timing or positions cannot be stored in an instance of this class.
	/// </summary>
	[Serializable()]
	public class MediaFileInfoChapters
	{
		public string Count								=string.Empty;
		public string StreamCount						=string.Empty;
		public string StreamKind						=string.Empty;
		public string StreamKindID						=string.Empty;
		public string Inform							=string.Empty;
		public string ID								=string.Empty;
		public string UniqueID							=string.Empty;
		public string Codec								=string.Empty;
		public string Codec__String						=string.Empty;
		public string Codec__Url						=string.Empty;
		public string Total								=string.Empty;
		public string Title								=string.Empty;
		public string Language							=string.Empty;
		public string Language__String					=string.Empty;
	}

	[Serializable()]
	public class MediaFileInfoImage
	{
		/// <summary>
		/// This is the one field in this file without an initializer, so it starts null rather than
		/// empty. Check for null as well as empty before calling string methods on it, and expect
		/// null after an unset instance is serialized and read back.
		/// </summary>
		public string Encryption;
		public string Count								=string.Empty;
		public string StreamCount						=string.Empty;
		public string StreamKind						=string.Empty;
		public string StreamKindID						=string.Empty;
		public string Inform							=string.Empty;
		public string ID								=string.Empty;
		public string UniqueID							=string.Empty;
		public string Title								=string.Empty;
		public string Codec								=string.Empty;
		public string Codec__String						=string.Empty;
		public string Codec__Family						=string.Empty;
		public string Codec__Info						=string.Empty;
		public string Codec__Url						=string.Empty;
		public string Width								=string.Empty;
		public string Width__String						=string.Empty;
		public string Height							=string.Empty;
		public string Height__String					=string.Empty;
		public string StreamSize						=string.Empty;
		public string StreamSize__String				=string.Empty;
		public string StreamSize__String1				=string.Empty;
		public string StreamSize__String2				=string.Empty;
		public string StreamSize__String3				=string.Empty;
		public string StreamSize__String4				=string.Empty;
		public string Language							=string.Empty;
		public string Language__String					=string.Empty;
		public string Summary							=string.Empty;
		public string Encoded_Date						=string.Empty;
		public string Tagged_Date						=string.Empty;
	}

	/// <summary>
	/// Has the same field names as the image class, but with Encryption last and starting empty.
	/// Binary serialization stores the type name, so data written for one of the two classes cannot
	/// be read as the other despite the matching fields.
	/// </summary>
	[Serializable()]
	public class MediaFileInfoMenu
	{
		public string Count								=string.Empty;
		public string StreamCount						=string.Empty;
		public string StreamKind						=string.Empty;
		public string StreamKindID						=string.Empty;
		public string Inform							=string.Empty;
		public string ID								=string.Empty;
		public string UniqueID							=string.Empty;
		public string Title								=string.Empty;
		public string Codec								=string.Empty;
		public string Codec__String						=string.Empty;
		public string Codec__Family						=string.Empty;
		public string Codec__Info						=string.Empty;
		public string Codec__Url						=string.Empty;
		public string Width								=string.Empty;
		public string Width__String						=string.Empty;
		public string Height							=string.Empty;
		public string Height__String					=string.Empty;
		public string StreamSize						=string.Empty;
		public string StreamSize__String				=string.Empty;
		public string StreamSize__String1				=string.Empty;
		public string StreamSize__String2				=string.Empty;
		public string StreamSize__String3				=string.Empty;
		public string StreamSize__String4				=string.Empty;
		public string Language							=string.Empty;
		public string Language__String					=string.Empty;
		public string Summary							=string.Empty;
		public string Encoded_Date						=string.Empty;
		public string Tagged_Date						=string.Empty;
		public string Encryption						=string.Empty;
	}

	/// <summary>
	/// Text stream details. Like the audio class it has Delay and Video0_Delay fields, and like the
	/// video class it has Width and Height.
	/// </summary>
	[Serializable()]
	public class MediaFileInfoText
	{
		public string Count								=string.Empty;
		public string StreamCount						=string.Empty;
		public string StreamKind						=string.Empty;
		public string StreamKindID						=string.Empty;
		public string Inform							=string.Empty;
		public string ID								=string.Empty;
		public string UniqueID							=string.Empty;
		public string Codec								=string.Empty;
		public string Codec__String						=string.Empty;
		public string Codec__Info						=string.Empty;
		public string Codec__Url						=string.Empty;
		public string PlayTime							=string.Empty;
		public string PlayTime__String					=string.Empty;
		public string PlayTime__String1					=string.Empty;
		public string PlayTime__String2					=string.Empty;
		public string PlayTime__String3					=string.Empty;
		public string BitRate							=string.Empty;
		public string BitRate__String					=string.Empty;
		public string BitRate_Mode						=string.Empty;
		public string Width								=string.Empty;
		public string Width__String						=string.Empty;
		public string Height							=string.Empty;
		public string Height__String					=string.Empty;
		public string Delay								=string.Empty;
		public string Delay__String						=string.Empty;
		public string Delay__String1					=string.Empty;
		public string Delay__String2					=string.Empty;
		public string Delay__String3					=string.Empty;
		public string Video0_Delay						=string.Empty;
		public string Video0_Delay__String				=string.Empty;
		public string Video0_Delay__String1				=string.Empty;
		public string Video0_Delay__String2				=string.Empty;
		public string Video0_Delay__String3				=string.Empty;
		public string StreamSize						=string.Empty;
		public string StreamSize__String				=string.Empty;
		public string StreamSize__String1				=string.Empty;
		public string StreamSize__String2				=string.Empty;
		public string StreamSize__String3				=string.Empty;
		public string StreamSize__String4				=string.Empty;
		public string Title								=string.Empty;
		public string Language							=string.Empty;
		public string Language__String					=string.Empty;
		public string Language_More						=string.Empty;
		public string Summary							=string.Empty;
		public string Encoded_Date						=string.Empty;
		public string Tagged_Date						=string.Empty;
		public string Encryption						=string.Empty;
	}

	/// <summary>
	/// The essentials of a media file, kept by binary serialization of MediaFileInfo.
	/// </summary>
	[Serializable()]
	public class MediaFileInfoEssential
	{
		/// <summary>
		/// This is the only field, so an instance left at the empty default names no file.
		/// </summary>
		public string FileName							=string.Empty;
	}
}

namespace MediaInfoProvider.Shell32Info
{
	using System;

	/// <summary>
	/// What the Windows shell tells of a media file.
	/// </summary>
	[Serializable()]
	public class MediaFileInfoShell32
	{
		/// <summary>
		/// Starts empty like the other FileName fields; the class holds nothing else, so an unset
		/// instance carries no file.
		/// </summary>
		public string FileName							=string.Empty;
	}
}
