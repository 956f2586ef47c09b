// Stand-in for the API of the client that loads these plug-ins, which is not to be had here.
namespace Alnonex.Framework.Api
{
    /// <summary>
    /// The client's session.
    /// </summary>
    public interface IContext
    {
        /// <summary>
        /// The code of the user who is logged in.
        /// </summary>
        string UserCode { get; }

        /// <summary>
        /// True while a user is logged in.
        /// </summary>
        bool VerifyAuthorization();
    }

    /// <summary>
    /// The client's logging.
    /// </summary>
    public interface ILoggerContext
    {
        ILogger DefaultLogger { get; }
    }

    /// <summary>
    /// One log.
    /// </summary>
    public interface ILogger
    {
        void Debug(string message);
    }
}
