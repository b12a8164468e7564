/*
 * Names the stream kinds, info kinds and info options as integer-backed enums, numbered from zero
 * in declaration order.
 */
namespace MediaInfoLib

{
	public enum StreamKind : int {
		General,
		Video,
		Audio,
		Text,
		Chapters,
		Image
	}

	public enum InfoKind : int {
		Name,
		Text,
		Measure,
		Options,
		NameText,
		MeasureText,
		Info,
		HowTo
	}

	public enum InfoOptions : int {
		ShowInInform,
		Support,
		ShowInSupported,
		TypeOfValue
	}
}
