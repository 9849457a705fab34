/*
 * Exception carrying a token and the text of what was allowed at that point, raised for semantic
 * errors while reading a MIB. Only the token-taking constructor is public. It stores Allowed and
 * passes the token to 핓, while the private constructors leave Allowed null.
 */
using System;

namespace Lextm.SharpSnmpPro.Mib
{
    [CLSCompliant(false)]
    public class SemanticException : 핓.햄
    {
        string allowed;

        public string Allowed
        {
            get
            {
                return this.allowed;
            }

            private set
            {
                this.allowed = value;
            }
        }

        public SemanticException(핓.핇 token, string allowed)
            : base((핓.픷) null, (핓.픵) null)
        {
            Allowed = allowed;
            this.핓(token);
        }

        private SemanticException()
            : base((핓.픷) null, (핓.픵) null)
        {
        }

        private SemanticException(string message)
            : base((핓.픷) null, (핓.픵) null)
        {
        }

        private SemanticException(string message, Exception innerException)
            : base((핓.픷) null, (핓.픵) null)
        {
        }
    }
}
