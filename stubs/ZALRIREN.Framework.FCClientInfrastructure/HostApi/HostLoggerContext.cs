// Stand-in for what the client that loads these plug-ins hands them: plain services that let a screen run.
using System;

namespace Alnonex.Framework.Api
{
    /// <summary>
    /// Writes the debug lines out on the console.
    /// </summary>
    public class HostLoggerContext : ILoggerContext, ILogger
    {
        public ILogger DefaultLogger => this;

        public void Debug(string message)
        {
            Console.WriteLine("DEBUG " + message);
        }
    }
}
