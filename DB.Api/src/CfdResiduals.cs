/*
 * Holds residual values for CFD solution fields together with an iteration count. The setters are
 * internal, so only this assembly fills them in.
 */
namespace DB.Api
{
	public class CfdResiduals
	{
		public int IterationCount
		{
			get;
			internal set;
		}

		public double UComponent
		{
			get;
			internal set;
		}

		public double VComponent
		{
			get;
			internal set;
		}

		public double WComponent
		{
			get;
			internal set;
		}

		public double Temperature
		{
			get;
			internal set;
		}

		public double TurbulenceKe
		{
			get;
			internal set;
		}

		public double TurbulenceDiss
		{
			get;
			internal set;
		}

		public double Mass
		{
			get;
			internal set;
		}
	}
}
