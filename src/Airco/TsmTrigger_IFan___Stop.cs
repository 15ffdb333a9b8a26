/*
 * Trigger for IFan Stop; it passes 19 to TsmTrigger, the command Busy matches on port 157.
 */
using TsmRTE;

namespace Airco
{
	public class TsmTrigger_IFan___Stop: TsmTrigger
	{
		public TsmTrigger_IFan___Stop():base( 19 ){}
	}
}
