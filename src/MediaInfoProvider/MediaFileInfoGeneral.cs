/*
 * Holds the general-stream details of one media file as public string fields, one per property,
 * and nothing else. The class has no methods or properties, so its fields are read and set
 * directly. Every field starts as an empty string, so a property that was never assigned reads as
 * empty rather than null. The Serializable attribute lets a binary formatter, whose namespace the
 * file imports, write a whole instance and read it back field by field.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using MediaInfoLib;

namespace MediaInfoProvider
{
	#region MediaFileInfo Implementation
	#region MediaFileInfoGeneral Definition
	/// <summary>
	/// A binary formatter stores each field under its name and type, so renaming, removing or
	/// retyping a field stops data written earlier from reading back into this class. A newly added
	/// field needs the OptionalField attribute for older data that lacks it to load. Keep the
	/// spellings below as they are for the same reason.
	/// </summary>
	[Serializable()]
	public class MediaFileInfoGeneral
	{
		/// <summary>
		/// Counts, IDs and sizes are kept as text, not numbers, so they compare as strings: "10"
		/// sorts before "9" because '1' is less than '9'. Parse them before any numeric test, sum
		/// or sort.
		/// </summary>
		public string Count						= string.Empty;
		public string StreamCount				= string.Empty;
		public string StreamKind				= string.Empty;
		public string StreamKindID				= string.Empty;
		/// <summary>
		/// Declared as String rather than string; both name System.String, so its type and
		/// serialized form match the other fields.
		/// </summary>
		public String Inform					= string.Empty;
		public string ID						= string.Empty;
		public string UniqueID					= string.Empty;
		/// <summary>
		/// Seven per-kind counts run from GeneralCount to MenuCount. The StreamKind enum in
		/// MediaInfoLib has six members and no Menu, so a loop over that enum alone reaches no
		/// entry for MenuCount.
		/// </summary>
		public string GeneralCount				= string.Empty;
		public string VideoCount				= string.Empty;
		public string AudioCount				= string.Empty;
		public string TextCount					= string.Empty;
		public string ChaptersCount				= string.Empty;
		public string ImageCount				= string.Empty;
		public string MenuCount					= string.Empty;
		/// <summary>
		/// Each codec or language list is a single string, not a collection; how several entries
		/// are separated is left to the code that assigns it.
		/// </summary>
		public string Video_Codec_List			= string.Empty;
		public string Video_Language_List		= string.Empty;
		public string Audio_Codec_List			= string.Empty;
		public string Audio_Language_List		= string.Empty;
		public string Text_Codec_List			= string.Empty;
		public string Text_Language_List		= string.Empty;
		public string Chapters_Codec_List		= string.Empty;
		public string Chapters_Language_List	= string.Empty;
		public string Image_Codec_List			= string.Empty;
		public string Image_Language_List		= string.Empty;
		public string Menu_Codec_List			= string.Empty;
		public string Menu_Language_List		= string.Empty;
		/// <summary>
		/// The four name fields are independent strings, so setting CompleteName does not update
		/// FolderName, FileName or FileExtension. A rename or move must set all four to keep them
		/// agreeing.
		/// </summary>
		public string CompleteName				= string.Empty;
		public string FolderName				= string.Empty;
		public string FileName					= string.Empty;
		public string FileExtension				= string.Empty;
		/// <summary>
		/// Format and Codec each come with companion fields that share their prefix. None is
		/// derived from another here, so each must be assigned on its own.
		/// </summary>
		public string Format					= string.Empty;
		public string Format__String			= string.Empty;
		public string Format__Info				= string.Empty;
		public string Format__Family			= string.Empty;
		public string Format__Url				= string.Empty;
		public string Format__Extensions		= string.Empty;
		public string Format_Settings			= string.Empty;
		public string Format_Settings_Automatic	= string.Empty;
		public string Codec						= string.Empty;
		public string Codec__String				= string.Empty;
		public string Codec__Info				= string.Empty;
		public string Codec__Family				= string.Empty;
		public string Codec__Url				= string.Empty;
		public string Codec__Extensions			= string.Empty;
		public string Codec_Settings			= string.Empty;
		public string Codec_Settings_Automatic	= string.Empty;
		/// <summary>
		/// FileSize and its five __String companions hold separate values; changing FileSize leaves
		/// the text forms as they were.
		/// </summary>
		public string FileSize					= string.Empty;
		public string FileSize__String			= string.Empty;
		public string FileSize__String1			= string.Empty;
		public string FileSize__String2			= string.Empty;
		public string FileSize__String3			= string.Empty;
		public string FileSize__String4			= string.Empty;
		public string PlayTime					= string.Empty;
		public string PlayTime__String			= string.Empty;
		public string PlayTime__String1			= string.Empty;
		public string PlayTime__String2			= string.Empty;
		public string PlayTime__String3			= string.Empty;
		public string BitRate					= string.Empty;
		public string BitRate__String			= string.Empty;
		public string BitRate_Mode				= string.Empty;
		public string StreamSize				= string.Empty;
		/// <summary>
		/// Spelled StreamSize__tring, unlike StreamSize__String1 to StreamSize__String4 below. Code
		/// must use this exact name, and a rename changes the field name that binary serialization
		/// stores.
		/// </summary>
		public string StreamSize__tring			= string.Empty;
		public string StreamSize__String1		= string.Empty;
		public string StreamSize__String2		= string.Empty;
		public string StreamSize__String3		= string.Empty;
		public string StreamSize__String4		= string.Empty;
		/// <summary>
		/// Title through Rating are descriptive tags, each held in one string. Several values for
		/// one tag, such as more than one performer, must share that string.
		/// </summary>
		public string Title						= string.Empty;
		public string Title__More				= string.Empty;
		public string Title__Url				= string.Empty;
		public string Domain					= string.Empty;
		public string Collection				= string.Empty;
		public string Season					= string.Empty;
		public string Movie						= string.Empty;
		public string Movie__More				= string.Empty;
		public string Movie__Url				= string.Empty;
		public string Album						= string.Empty;
		public string Album__Sort				= string.Empty;
		public string Comic						= string.Empty;
		public string Comic__Position_Total		= string.Empty;
		public string Part						= string.Empty;
		public string Part__Position			= string.Empty;
		public string Part__Position_Total		= string.Empty;
		public string Track						= string.Empty;
		public string Track__More				= string.Empty;
		public string Track__Url				= string.Empty;
		public string Track__Sort				= string.Empty;
		public string Track__Position			= string.Empty;
		public string Track__Position_Total		= string.Empty;
		public string Chapter					= string.Empty;
		public string SubTrack					= string.Empty;
		public string Original__Album			= string.Empty;
		public string Original__Movie			= string.Empty;
		public string Original__Part			= string.Empty;
		public string Original__Track			= string.Empty;
		public string Performer					= string.Empty;
		public string Performer__Sort			= string.Empty;
		public string Performer__Url			= string.Empty;
		public string Original__Performer		= string.Empty;
		public string Accompaniment				= string.Empty;
		public string Composer					= string.Empty;
		public string Composer__Nationality		= string.Empty;
		public string Arranger					= string.Empty;
		public string Lyricist					= string.Empty;
		public string Original__Lyricist		= string.Empty;
		public string Conductor					= string.Empty;
		public string Director					= string.Empty;
		public string AssistantDirector			= string.Empty;
		public string DirectorOfPhotography		= string.Empty;
		public string SoundEngineer				= string.Empty;
		public string ArtDirector				= string.Empty;
		public string ProductionDesigner		= string.Empty;
		public string Choregrapher				= string.Empty;
		public string CostumeDesigner			= string.Empty;
		public string Actor						= string.Empty;
		public string Actor_Character			= string.Empty;
		public string WrittenBy					= string.Empty;
		public string ScreenplayBy				= string.Empty;
		public string EditedBy					= string.Empty;
		public string Producer					= string.Empty;
		public string CoProducer				= string.Empty;
		public string ExecutiveProducer			= string.Empty;
		public string DistributedBy				= string.Empty;
		public string MasteredBy				= string.Empty;
		public string EncodedBy					= string.Empty;
		public string RemixedBy					= string.Empty;
		public string ProductionStudio			= string.Empty;
		public string ThanksTo					= string.Empty;
		public string Publisher					= string.Empty;
		/// <summary>
		/// Publisher__URL ends in a capital URL where the other link fields end in Url. C# names
		/// are case-sensitive, so Publisher__Url does not compile.
		/// </summary>
		public string Publisher__URL			= string.Empty;
		public string Label						= string.Empty;
		public string Genre						= string.Empty;
		public string Mood						= string.Empty;
		public string ContentType				= string.Empty;
		public string Subject					= string.Empty;
		public string Description				= string.Empty;
		public string Keywords					= string.Empty;
		public string Summary					= string.Empty;
		public string Synopsys					= string.Empty;
		public string Period					= string.Empty;
		public string LawRating					= string.Empty;
		public string ICRA						= string.Empty;
		/// <summary>
		/// Date fields are plain text with no enforced format. Sorting them as strings puts them in
		/// date order only if every value is written year first with zero-padded parts.
		/// </summary>
		public string Released_Date				= string.Empty;
		public string Original__Released_Date	= string.Empty;
		public string Recorded_Date				= string.Empty;
		public string Encoded_Date				= string.Empty;
		public string Tagged_Date				= string.Empty;
		public string Written_Date				= string.Empty;
		public string Mastered_Date				= string.Empty;
		public string Recorded_Location			= string.Empty;
		public string Written_Location			= string.Empty;
		public string Archival_Location			= string.Empty;
		public string Encoded_Application		= string.Empty;
		public string Encoded_Application__Url	= string.Empty;
		public string Encoded_Library			= string.Empty;
		public string Encoded_Library_Settings	= string.Empty;
		public string Tagged_Application		= string.Empty;
		public string BPM						= string.Empty;
		public string ISRC						= string.Empty;
		public string ISBN						= string.Empty;
		public string BarCode					= string.Empty;
		public string LCCN						= string.Empty;
		public string CatalogNumber				= string.Empty;
		public string LabelCode					= string.Empty;
		public string Owner						= string.Empty;
		public string Copyright					= string.Empty;
		public string Copyright__Url			= string.Empty;
		public string Producer_Copyright		= string.Empty;
		public string TermsOfUse				= string.Empty;
		public string RadioStation				= string.Empty;
		public string RadioStation__Owner		= string.Empty;
		public string RadioStation__Url			= string.Empty;
		/// <summary>
		/// Cover_Datas is a string, so any cover content must be stored in text form.
		/// </summary>
		public string Cover						= string.Empty;
		public string Cover_Datas				= string.Empty;
		public string Lyrics					= string.Empty;
		public string Comment					= string.Empty;
		public string Rating					= string.Empty;
	}
	#endregion MediaFileInfoGeneral Definition
	#endregion MediaFileInfo Implementation
}
