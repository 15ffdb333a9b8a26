/*
 * Trigger types for the ISensor calls, numbered 13 to 16 through the TsmTrigger constructor;
 * arguments and results travel as public fields.
 */
namespace Airco
{
    public class TsmTrigger_ISensor___GetTemperature : TsmRTE.TsmTrigger
    {
        /// <summary>
        /// Read back by TsmIPort_ISensor.GetTemperature after handling; it is 0.0 until something
        /// sets it.
        /// </summary>
        public double _RetVal;

        public TsmTrigger_ISensor___GetTemperature() : base( 13 )
        {
        }
    }

    public class TsmTrigger_ISensor___SignalAbove : TsmRTE.TsmTrigger
    {
        public int Target;

        public TsmTrigger_ISensor___SignalAbove(int Target) : base( 14 )
        {
            this.Target = Target;
        }
    }

    public class TsmTrigger_ISensor___SignalBelow : TsmRTE.TsmTrigger
    {
        public int Target;

        public TsmTrigger_ISensor___SignalBelow(int Target) : base( 15 )
        {
            this.Target = Target;
        }
    }

    public class TsmTrigger_ISensor___Stop : TsmRTE.TsmTrigger
    {
        public TsmTrigger_ISensor___Stop() : base( 16 )
        {
        }
    }
}
