namespace DB.Api
{
    /// <summary>
    /// Provides some stats about the file gbxml version 04.
    /// </summary>
    public class GbXmlFileStats
    {
        /// <summary>
        /// The raw space count.
        /// </summary>
        public int RawSpacesCount { get; set; }

        /// <summary>
        /// The plan extrusion count.
        /// </summary>
        public int PlanExtrusionsCount { get; set; }

        /// <summary>
        /// The non planar extrusion count.
        /// </summary>
        public int NonPlanExtrusionsCount { get; set; }

        /// <summary>
        /// The badly formed spaces count.
        /// </summary>
        public int BadlyFormedSpacesCount { get; set; }
    }
}
