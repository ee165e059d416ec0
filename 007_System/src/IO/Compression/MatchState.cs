namespace System.IO.Compression
{
	// states the symbol can be in
	internal enum MatchState 
    {
		HasSymbol = 1,  // there is a symbol in the symbol field that needs to be flushed out .
		HasMatch = 2,   // there is a match1 and match2 field with valid unflushed values. 
		/// <summary>
		/// Equals HasSymbol | HasMatch (1 | 2 = 3), so each bit can be tested on its own.
		/// </summary>
		HasSymbolAndMatch = 3 // there is both a symbol and a match that needs to be flushed out
	}
}
