/*
 * Names the three block encodings, numbered 0 to 2.
 */
namespace System.IO.Compression
{
	// block types 
	internal enum BlockType 
    {
		Uncompressed = 0,
		Static = 1,
		Dynamic = 2
	}
}
