/*
 * One trigger class per IAirco operation, each passing its own command number from 1 to 9 to the
 * TsmTrigger base constructor. Query triggers carry a _RetVal field that the handler fills in, and
 * SetTarget carries its argument.
 */
using TsmRTE;

namespace Airco
{
	public class TsmTrigger_IAirco___On: TsmTrigger
	{
		public TsmTrigger_IAirco___On(): base(1)
		{}
	}

	public class TsmTrigger_IAirco___Off: TsmTrigger
	{
		public TsmTrigger_IAirco___Off(): base(2)
		{}
	}

	public class TsmTrigger_IAirco___GetLevel: TsmTrigger
	{
		/// <summary>
		/// Written by whatever handles the trigger and read back by the port after Handle returns.
		/// </summary>
		public FanLevel _RetVal;
		public TsmTrigger_IAirco___GetLevel(): base(3)
		{}
	}

	public class TsmTrigger_IAirco___GetTarget: TsmTrigger
	{
		public int _RetVal;
		public TsmTrigger_IAirco___GetTarget(): base(4)
		{}
	}

	public class TsmTrigger_IAirco___SetTarget: TsmTrigger
	{
		public int Target;
		/// <summary>
		/// The numbers 1 to 9 must stay distinct so that each operation can be told apart.
		/// </summary>
		public TsmTrigger_IAirco___SetTarget(int Target): base(5)
		{
			this.Target = Target;
		}
	}

	public class TsmTrigger_IAirco___Start: TsmTrigger
	{
		public TsmTrigger_IAirco___Start(): base(6)
		{}
	}

	public class TsmTrigger_IAirco___Stop: TsmTrigger
	{
		public TsmTrigger_IAirco___Stop(): base(7)
		{}
	}

	public class TsmTrigger_IAirco___FanLow: TsmTrigger
	{
		public TsmTrigger_IAirco___FanLow(): base(8)
		{}
	}

	public class TsmTrigger_IAirco___FanHigh: TsmTrigger
	{
		public TsmTrigger_IAirco___FanHigh(): base(9)
		{}
	}
}
