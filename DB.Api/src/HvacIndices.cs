/*
 * Holds HVAC position indices for the zone side and the loop side, which only code inside the
 * assembly can set.
 */
namespace DB.Api
{
    public class HvacIndices
    {
        public int ZoneIndex { get; internal set; }
        public int ZoneComponentIndex { get; internal set; }
        public int ZoneSubComponentIndex { get; internal set; }
        public int ZoneGroupIndex { get; internal set; }

        public int LoopIndex { get; internal set; }
        public int SubLoopComponentIndex { get; internal set; }
        public int SubLoopIndex { get; internal set; }
        public int SubLoopSubComponentIndex { get; internal set; }

        /// <summary>
        /// Every index starts at -1, so an index left unassigned reads -1 rather than 0, which is a
        /// valid first position.
        /// </summary>
        internal HvacIndices()
        {
            ZoneIndex = -1;
            ZoneComponentIndex = -1;
            ZoneSubComponentIndex = -1;
            ZoneGroupIndex = -1;

            LoopIndex = -1;
            SubLoopComponentIndex = -1;
            SubLoopIndex = -1;
            SubLoopSubComponentIndex = -1;
        }
    }
}
