/*
 * Lists building classes and their sub-variants as one flat enum, ending with two non-class values
 * for do-not-report and unknown.
 */
namespace QuariRen.Utility.NCC2019.BuildingClass {
	public enum NCCBuildingClass {
		/// <summary>
		/// Members number from 0 in declaration order, so inserting or reordering any member
		/// renumbers those after it.
		/// </summary>
		class_1,
		class_1a,
		class_1b,
		class_2,
		class_2a,
		class_3,
		class_4,
		class_5,
		class_6,
		class_6_shop,
		class_6_restaurant,
		class_7,
		class_7a,
		class_7b,
		class_8,
		class_9,
		class_9a_ward,
		class_9a_clinic,
		class_9b,
		class_9b_theatre,
		class_9b_conference,
		class_9b_school,
		class_9c,
		class_10,
		class_10a,
		class_10b,
		class_10c,
		class_do_not_report,
		class_unknown
		};

}
