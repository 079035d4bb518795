using System;

namespace Telnet
{
    public class TerminalException : ApplicationException
    {
        public TerminalException(string message)
            : base(message)
        {
        }
    }
}
