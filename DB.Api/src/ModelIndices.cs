using System;

namespace DB.Api
{
    /// <summary>
    /// Class representing the indices within the current model.
    /// </summary>
    public class ModelIndices
    {
        /// <summary>
        /// Retrieve or set the Building Index.
        /// </summary>
        /// <remarks>
        /// In cases where the BuildingBlockIndex is non-negative, the BuildingIndex indicates the Building index of the merged Building which owns the BuildingBlock.
        /// </remarks>
        public int BuildingIndex { get; internal set; }

        /// <summary>
        /// Retrieve or set the Building Block Index.
        /// </summary>
        public int BuildingBlockIndex { get; internal set; }

        /// <summary>
        /// Retrieve or set the Thermal Zone Index.
        /// </summary>
        public int ZoneIndex { get; internal set; }

        /// <summary>
        /// Retrieve or set the Component Block index.
        /// </summary>
        public int ComponentBlockIndex { get; internal set; }

        /// <summary>
        /// Retrieve or set the Thermal Zone surface index.
        /// </summary>
        public int SurfaceIndex { get; internal set; }

        /// <summary>
        /// Retrieve or set the opening index.
        /// </summary>
        public int OpeningIndex { get; internal set; }

        /// <summary>
        /// Retrieve or set the reference plane index.
        /// </summary>
        public int PlaneIndex { get; internal set; }

        /// <summary>
        /// Retrieve or set the Assembly Instance Index.
        /// </summary>
        public int AssemblyInstanceIndex { get; internal set; }

        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <remarks>
        /// Class user should *not* use this constructor.
        /// </remarks>
        internal ModelIndices()
        {
            // Every index starts at -1, meaning not set. Code inside the library fills in only the
            // levels that apply to the located item, so a caller must check each level for -1
            // before using it.
            BuildingIndex = -1;
            BuildingBlockIndex = -1;
            ZoneIndex = -1;
            ComponentBlockIndex = -1;
            SurfaceIndex = -1;
            OpeningIndex = -1;
            PlaneIndex = -1;
            AssemblyInstanceIndex = -1;
        }
    }
}
