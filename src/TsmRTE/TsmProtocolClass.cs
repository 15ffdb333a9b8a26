/*
 * Adds nothing to TsmClass; Cla_0003_0004 inherits everything through it.
 */
namespace TsmRTE
{
    public class TsmProtocolClass : TsmClass
    {
    }
}
