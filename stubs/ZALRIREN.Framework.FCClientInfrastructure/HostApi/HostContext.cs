// Stand-in for what the client that loads these plug-ins hands them: plain services that let a screen run.
namespace Alnonex.Framework.Api
{
    /// <summary>
    /// A session logged in as the user code it is given; with no user code, nobody is logged in.
    /// </summary>
    public class HostContext : IContext
    {
        public HostContext(string userCode)
        {
            UserCode = userCode;
        }

        public string UserCode { get; }

        public bool VerifyAuthorization()
        {
            return !string.IsNullOrEmpty(UserCode);
        }
    }
}
