using System;

namespace Telnet
{
    public class TelnetException : ApplicationException
    {
        public TelnetException(string message)
            : base(message)
        {
        }
    }
}
