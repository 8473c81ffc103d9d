/*
 * Plain mutable value holding one variable's id, reporting frequency, key, name and unit.
 */
namespace QuariRen.Utility.EnergyPlus.ESO_Reader2 {
	public struct dd_variable {
		public int id;
		public string reporting_frequency;
		public string key;
		public string variable_name;
		public string unit;
	}
}
