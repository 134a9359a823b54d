using DotNetAgent.BasicTypes.Util.ThreadLocal;
using WelreRel.DotNetAgent.Logging;
using System;

namespace DotNetAgent.Util.StorageContext
{
    /// <summary>
    /// A storage context that uses System.Threading.AsyncLocal which was introduced from .NET Framework 4.6
    ///
    /// This is an alternate implementation of CallContext for implementing ILocalStorage and is useful
    /// in case CallContext behaviour is causing any issue.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    public class AsyncLocalStorage<T> : ILocalStorage<T>
    {
        private readonly System.Threading.AsyncLocal<T> _context;

        public AsyncLocalStorage( )
        {
            _context = new System.Threading.AsyncLocal<T>( );
        }

        /// <inheritdoc />
        [System.Security.SecuritySafeCritical]
        public T GetData( )
        {
            try
            {
                return _context.Value;
            }
            catch ( Exception e )
            {
                // A failed read is logged and reported as default, so callers never get an
                // exception from GetData.
                AgentLogger.Instance.Log.Error( "Ex: " + e.ToString( ) );
                return default( T );
            }
        }

        /// <inheritdoc />
        [System.Security.SecuritySafeCritical]
        public void SetData( T value )
        {
            // The value flows to code this context later awaits or starts, but a value set inside
            // an async method is not seen by its caller once that method returns.
            _context.Value = value;
        }

        /// <inheritdoc />
        [System.Security.SecuritySafeCritical]
        public void Clear( )
        {
            // Storing default makes later reads here match a slot that was never set.
            _context.Value = default( T );
        }
    }
}
