/*
 * Holds CFD grid statistics as doubles that only code in this assembly can set, because the
 * setters are internal; callers only read them.
 */
namespace DB.Api
{
	public class CfdGridStatistics
	{
		public double CellsInX
		{
			get;
			internal set;
		}

		public double CellsInY
		{
			get;
			internal set;
		}

		public double CellsInZ
		{
			get;
			internal set;
		}

		public double RequiredMemory
		{
			get;
			internal set;
		}

		public double AvailableMemory
		{
			get;
			internal set;
		}

		public double MaximumAspectRatio
		{
			get;
			internal set;
		}
	}
}
