/*
 * The message constructor also writes the message to the Tsm log; the parameterless one writes
 * nothing.
 */
namespace TsmRTE
{
    using System;

    public class TsmException : System.Exception
    {
        public TsmException() : base() { }
        public TsmException(String s) : base(s) { Tsm.Log(s); }
    }
}
