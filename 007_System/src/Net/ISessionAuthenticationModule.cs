/*
 * Extends IAuthenticationModule with per-request session steps: updating from a challenge and
 * clearing session state.
 */
namespace System.Net
{
    internal interface ISessionAuthenticationModule : IAuthenticationModule
    {
        bool CanUseDefaultCredentials { get; }

        bool Update(string challenge, WebRequest webRequest);

        void ClearSession(WebRequest webRequest);
    } // ISessionAuthenticationModule
} // namespace System.Net
