/*
 * Defines one-byte type tags numbered 0 to 18 for a serializer. The byte base type makes each tag
 * cast to exactly one byte, and internal access keeps the enum within its own assembly.
 */
using System.Reflection.Emit;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters;
using System.Security.Cryptography;
using Microsoft.Win32;
namespace WelsaRio.Util
{
	#region Serializer
	#region Serializer ObjType
	internal enum ObjType : byte
	{ 
		nullType	= 0, 
		boolType	= 1, 
		byteType	= 2, 
		uint16Type	= 3, 
		uint32Type	= 4, 
		uint64Type	= 5, 
		sbyteType	= 6, 
		int16Type	= 7, 
		int32Type	= 8, 
		int64Type	= 9, 
		charType	=10, 
		stringType	=11, 
		singleType	=12, 
		doubleType	=13,
		decimalType	=14,
		dateTimeType=15,
		byteArrayType=16,
		charArrayType=17,
		otherType	=18,
	}
	#endregion Serializer ObjType
	#endregion Serializer
}
