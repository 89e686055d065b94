// Stand-in for the sign-in service (single sign-on, namespace ssonet) whose token the Revit-side web requests carry: a plain
// stand-in that signs no one in; it holds the token that the host program or a test gives it.
namespace ssonet
{
    public sealed class SignInSession
    {
        /// <summary>The session of the user signed in to this host.</summary>
        public static SignInSession Current { get; } = new SignInSession();

        /// <summary>The access token given; null while no one is signed in.</summary>
        public string Token { get; set; }
    }
}
