/*
 * Argument-free trigger types for the ICbSensor callbacks, each passing its own number, 10, 11 or
 * 12, to the TsmTrigger constructor.
 */
namespace Airco
{
    public class TsmTrigger_ICbSensor___CbAbove : TsmRTE.TsmTrigger
    {
        public TsmTrigger_ICbSensor___CbAbove() : base( 10 )
        {
        }
    }

    public class TsmTrigger_ICbSensor___CbBelow : TsmRTE.TsmTrigger
    {
        public TsmTrigger_ICbSensor___CbBelow() : base( 11 )
        {
        }
    }

    public class TsmTrigger_ICbSensor___CbStopped : TsmRTE.TsmTrigger
    {
        public TsmTrigger_ICbSensor___CbStopped() : base( 12 )
        {
        }
    }
}
