/*
 * Trigger for IFan ToHigh; it passes 21 to TsmTrigger, the command Idle and Low match on port 157.
 */
using TsmRTE;

namespace Airco
{
	public class TsmTrigger_IFan___ToHigh: TsmTrigger
	{
		public TsmTrigger_IFan___ToHigh():base( 21 ){}
	}
}
