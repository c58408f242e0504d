/*
 * Declares an enum of twenty members with explicit integer values 0 through 19.
 */
namespace WelraRix.App.Data.Operations
{
	public enum eAircraftZones
	{
		Z0 = 0,
		Z1 = 1,
		Z2 = 2,
		Z3 = 3,
		Z4 = 4,
		Z5 = 5,
		Z6 = 6,
		Z7 = 7,
		Z8 = 8,
		Z9 = 9,
		/// <summary>
		/// Numbering continues past Z9, so Unit is 10.
		/// </summary>
		Unit = 10,
		Weight = 11,
		COG = 12,
		FuelCOG = 13,
		MaxWeight = 14,
		MinFuel = 15,
		UnusableFuel = 16,
		MinCOG = 17,
		MaxCOG = 18,
		MaxPax = 19
	}
}
