/*
 * Reports an unresolved reference in a loaded definition module, and such exceptions can wrap one
 * another through InnerException. Both computed properties walk that chain recursively, stepping
 * only while the inner exception is another NotResolvedException, so any other exception type
 * further down ends the walk. Type has an internal setter, so code in this assembly fills it in
 * after construction, since none of the constructors set it.
 */
using System;
using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Exception thrown when reference cannot be resolved.
    /// </summary>
    public class NotResolvedException : SnmpException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotResolvedException"/> class.
        /// </summary>
        public NotResolvedException()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="NotResolvedException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        public NotResolvedException(string message) : base(message)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="NotResolvedException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="inner">Inner exception.</param>
        public NotResolvedException(string message, Exception inner) : base(message, inner)
        {
        }
        
        /// <summary>
        /// Type that could not be resolved at the innermost level.
        /// </summary>
        public ISmiType BrokenType 
        {
            get
            {
                // The as cast yields null both when there is no inner exception and when it is
                // some other kind, and that ends the recursion.
                NotResolvedException ex = InnerException as NotResolvedException;
                if (ex != null)
                {
                    return ex.BrokenType;
                }
                
                // This is null if Type was never assigned.
                return Type;
            }
        }
        
        /// <summary>
        /// Full error message.
        /// </summary>
        public string FullMessage
        {
            get 
            {
                NotResolvedException ex = InnerException as NotResolvedException;
                if (ex != null)
                {
                    // For outer message "a" wrapping "b", this returns "a ==> b".
                    return this.Message + " ==> " + ex.FullMessage;
                }
                
                return this.Message;
            }
        }
        
        /// <summary>
        /// Type not resolved.
        /// </summary>
        public ISmiType Type { get; internal set; }
    }
}
