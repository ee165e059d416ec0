/*
 * Upper bounds: a status up to 299 is OK, and up to 399 is a redirect.
 */
namespace System.Net
{
    internal enum HttpStatusRange
    {
        MaxOkStatus = 299,
        MaxRedirectionStatus = 399
    }
}
