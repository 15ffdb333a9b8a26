/*
 * Trigger for IFan ToLow; it passes 20 to TsmTrigger, the command Idle and High match on port 157.
 */
using TsmRTE;

namespace Airco
{
	public class TsmTrigger_IFan___ToLow: TsmTrigger
	{
		public TsmTrigger_IFan___ToLow():base( 20 ){}
	}
}
