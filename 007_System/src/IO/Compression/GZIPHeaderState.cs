/*
 * Numbers the steps of reading a GZIP header field by field.
 */
namespace System.IO.Compression
{
	internal enum GZIPHeaderState 
    {
		ReadingID1     = 0,
		ReadingID2     = 1,
		ReadingCM      = 2,  
		ReadingFLG     = 3,
		ReadingMMTime  = 4,
		ReadingXFL     = 5,
		ReadingOS      = 6,
		ReadingXLen1   = 7,
		ReadingXLen2   = 8,
		ReadingXLenData =9 ,
		ReadingFileName = 10 ,
		ReadingComment = 11,
		ReadingCRC16Part1 = 12,
		ReadingCRC16Part2 = 13,
		/// <summary>
		/// Done is 14 while ReadingCRC and ReadingFileSize follow at 15 and 16, so a numeric
		/// comparison with Done says nothing about those two.
		/// </summary>
		Done = 14, // stream complete 		
		ReadingCRC = 15,
		ReadingFileSize = 16
	}
}
