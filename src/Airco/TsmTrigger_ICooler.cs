/*
 * Triggers for the cooler's Start and Stop calls, fixing their command numbers at 17 and 18, the
 * values Idle and Busy match on.
 */
using TsmRTE;
using Airco;
namespace Airco
{
    public class TsmTrigger_ICooler___Start : TsmTrigger {
        public TsmTrigger_ICooler___Start() : base( 17 ) {


        }
    } // TsmTrigger_ICooler___Start

    public class TsmTrigger_ICooler___Stop : TsmTrigger {
        public TsmTrigger_ICooler___Stop() : base( 18 ) {


        }
    } // TsmTrigger_ICooler___Stop

}
