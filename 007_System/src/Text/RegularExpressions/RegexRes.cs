/*
 * Gives each regex error kind a fixed integer id and forwards message lookups, by integer id or
 * string key, to one shared SRSupport instance. The instance is built in the static constructor
 * before any lookup runs, and the four accessors only pass their arguments through to it.
 */
namespace System.Text.RegularExpressions {
    /// <summary>
    /// This class contains symbolic constants used within the Regex class.
    /// </summary>
    internal sealed class RegExRes {
        // Arguments check
        internal const int BeginIndexNotNegative        = 0;
        /// <summary>
        /// The ids are distinct and run from 0 through 41 without gaps, so the integer passed to
        /// GetString names exactly one kind of error.
        /// </summary>
        internal const int LengthNotNegative            = 1;

        internal const int UnexpectedOpcode             = 2;
        internal const int NoResultOnFailed             = 3;

        // Enumerator error:
        internal const int EnumNotStarted               = 4;
        /// <summary>
        /// This id is separate from EnumNotStarted, so each of the two can carry its own message.
        /// </summary>
        internal const int InvalidOperation_EnumNotStarted = 5;

        internal const int MakeException              = 6;

        // Unknown property:
        internal const int UnknownProperty            = 7;

        // Parse error
        internal const int TooManyParens                = 8;
        internal const int NestedQuantify               = 9;
        internal const int QuantifyAfterNothing         = 10;

        internal const int InternalError                = 11;

        internal const int IllegalRange                 = 12;
        internal const int NotEnoughParens              = 13;
        internal const int BadClassInCharRange          = 14;
        internal const int SubtractionMustBeLast        = 15;
        internal const int ReversedCharRange            = 16;
        internal const int UnterminatedBracket          = 17;
        internal const int InvalidGroupName             = 18;
        internal const int CapnumNotZero                = 19;
        internal const int UndefinedBackref             = 20;
        internal const int UndefinedNameRef             = 21;
        internal const int UndefinedReference           = 22;
        internal const int MalformedReference           = 23;
        internal const int AlternationCantHaveComment   = 24;
        internal const int AlternationCantCapture       = 25;
        internal const int UnrecognizedGrouping         = 26;
        internal const int UnterminatedComment          = 27;
        internal const int IllegalEndEscape             = 28;
        internal const int MalformedNameRef             = 29;
        internal const int CaptureGroupOutOfRange       = 30;
        internal const int TooFewHex                    = 31;
        internal const int MissingControl               = 32;
        internal const int UnrecognizedControl          = 33;
        internal const int UnrecognizedEscape           = 34;
        internal const int IncompleteSlashP             = 35;
        internal const int MalformedSlashP              = 36;
        internal const int IllegalCondition             = 37;
        internal const int TooManyAlternates            = 38;
        internal const int UnimplementedState           = 39;
        internal const int ReplacementError             = 40;
        /// <summary>
        /// This is the highest id; a new constant that keeps the run unbroken would take 42.
        /// </summary>
        internal const int CountTooSmall                = 41;

        ////////////////////////////////////////////////////////////////////
        static SRSupport g_sr;
        /// <summary>
        /// The runtime calls the static constructor once, before the first static method runs, so
        /// g_sr is set before any lookup. Reading a const field does not trigger it, because
        /// constants are compiled into the caller.
        /// </summary>
        static RegExRes() { g_sr= new SRSupport(typeof(RegExRes), "System.Text.RegularExpressions"); }
        /// <summary>
        /// Both HasString overloads forward to g_sr, which lets a caller check for a message before
        /// fetching it.
        /// </summary>
        internal static bool        HasString(int    name) { return g_sr.HasString(name); }
        internal static bool        HasString(string name) { return g_sr.HasString(name); }
        /// <summary>
        /// The params array passes straight through; a call with no extra arguments sends an empty
        /// array.
        /// </summary>
        internal static string      GetString(int    resource, params object[] args) { return g_sr.GetString(resource, args); }
        internal static string      GetString(string key     , params object[] args) { return g_sr.GetString(key, args); }
    }
}
