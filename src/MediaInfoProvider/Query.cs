/*
 * Lists ten comparison operators as powers of two from 1 to 512, and Or and And for joining
 * conditions.
 */
namespace MediaInfoProvider
{
	public enum ComparisonType : int
	{
		Equals				= 1,
		NotEquals			= 2,
		Contains			= 4,
		NotContains			= 8,
		Greater				= 16,
		GreaterOrEquals		= 32,
		Less				= 64,
		LessOrEquals		= 128,
		BeginsWith			= 256,
		EndsWith			= 512,
	}

	public enum QueryOperation : int
	{
		Or					= 1,
		And					= 2,
	}
}
