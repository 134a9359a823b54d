using System;

namespace WelreRel.DotNetAgent.Logging
{
    /// <summary>The agent's logger: writes each message as one line to standard error.</summary>
    public class AgentLogger
    {
        public static readonly AgentLogger Instance = new AgentLogger( );

        /// <summary>
        /// Returns this same object, so Instance.Log.Error and Instance.Error reach the same
        /// writer.
        /// </summary>
        public AgentLogger Log => this;

        public void Error( string message )
        {
            Console.Error.WriteLine( message );
        }
    }
}
