using System;
using System.Collections.Generic;
using DB.Api.Utility;
using DB.Api.Collections;
using SKETCHLib;
using DB.Api.Extensions;

namespace DB.Api
{
    /// <summary>
    /// The <c>HvacNetwork</c> class contains all settings applied to HVAC systems in the design.
    /// </summary>
    /// <remarks>
    /// Since 3.3.0
    /// </remarks>
    public class HvacNetwork : IDisposable
    {
        /// <summary>
        /// Private member
        /// </summary>
        private SketchDHVACNetwork m_skNetwork;

        #region Properties
        /// <summary>
        /// Get the <c>HvacLoops</c> list that represents all HVAC loops in the design.
        /// </summary>
        public HvacLoops Loops
        {
            // Each read builds a new loop collection over the network.
            get { return new HvacLoops(m_skNetwork); }
        }

        /// <summary>
        /// Get the <c>HvacZoneGroups</c> list that represents all HVAC zone groups in the design.
        /// </summary>
        public HvacZoneGroups ZoneGroups
        {
            get { return new HvacZoneGroups(m_skNetwork); }
        }

        /// <summary>
        /// Gets the ID list of schedules defined in the design.
        /// </summary>
        public IEnumerable<string> ScheduleIds
        {
            get
            {
                var ids = m_skNetwork.GetScheduleIDList();
                // Schedule IDs arrive as one comma-separated string; empty input gives an empty
                // sequence.
                return ids.SplitOrEmpty(',');
            }
        }

        /// <summary>
        /// Gets the ID list of curves defined in the design.
        /// </summary>
        public IEnumerable<string> CurveIds
        {
            get
            {
                var ids = m_skNetwork.GetCurveIDList();
                return ids.SplitOrEmpty(',');
            }
        }

        /// <summary>
        /// Gets the ID list of all building zones defined in the design.
        /// </summary>
        public IEnumerable<string> BuildingZones
        {
            get
            {
                var ids = m_skNetwork.GetBuildingZoneList();
                return ids.SplitOrEmpty(',');
            }
        }

        /// <summary>
        /// Gets the handle list of all available zones to be set as zone group members.
        /// </summary>
        public IEnumerable<string> AvailableZones
        {
            get
            {
                var ids = m_skNetwork.GetAvailableZoneList();
                return ids.SplitOrEmpty(',');
            }
        }

        /// <summary>
        /// Gets the handle list of all available zones to be set as outlet type water zones.
        /// </summary>
        public IEnumerable<string> AvailableWaterOutletZones
        {
            get
            {
                var ids = m_skNetwork.GetAvailableWaterOutletZoneList();
                return ids.SplitOrEmpty(',');
            }
        }

        /// <summary>
        /// Gets the handle list of all available zones to be set as solar collector water zones.
        /// </summary>
        public IEnumerable<string> AvailableSolarCollectorZones
        {
            get
            {
                var ids = m_skNetwork.GetAvailableSolarCollectorList();
                // Same comma-separated format as the other zone lists on this class.
                return ids.SplitOrEmpty(',');
            }
        }

        /// <summary>
        /// Returns whether the first air loop of unrestricted air loop flow type has been selected.
        /// In this case, its air loop type is <c>HvacLoopType.AirUnresrictedFlowPrimary</c> and its loop behaves as a primary air loop. 
        /// Otherwise, it returns false.
        /// </summary>
        public bool UnrestrictedAirLoopFlow
        {
            // A non-zero flag from the tool means true.
            get { return (m_skNetwork.UnrestrictedAirLoopFlowType() != 0); }
        }

        /// <summary>
        /// Gets the currently selected HVAC loop.
        /// </summary>
        /// <remarks>
        /// Returns <c>null</c> if no loop is currently selected.
        /// </remarks>
        public HvacLoop SelectedLoop
        {
            get
            {
                // Null means no loop is selected; only a real loop is wrapped, because the
                // constructor rejects null.
                SketchDHVACLoop netLoop = m_skNetwork.GetSelectedLoop();
                if (netLoop == null)
                {
                    return null;
                }
                return new HvacLoop(netLoop);
            }
        }

        /// <summary>
        /// Gets the currently selected HVAC zone group.
        /// </summary>
        /// <remarks>
        /// Returns <c>null</c> if no zone group is currently selected.
        /// </remarks>
        public HvacZoneGroup SelectedZoneGroup
        {
            get
            {
                SketchDHVACZoneGroup selected = m_skNetwork.GetSelectedZoneGroup();
                if (selected == null)
                {
                    return null;
                }
                return new HvacZoneGroup(selected);
            }
        }
        #endregion

        #region Internal region
        /// <summary>
        /// Gets the internal <c>SketchDHVACNetwork</c> object.
        /// </summary>
        internal SketchDHVACNetwork SketchObject
        {
            get { return m_skNetwork; }
        }

        /// <summary>
        /// Initialize a new instance of the <c>HvacNetwork</c> class
        /// using an internal <c>SketchDHVACNetwork</c>.
        /// </summary>
        internal HvacNetwork(SketchDHVACNetwork network)
        {
            // Every member relies on this non-null network object until Dispose.
            Param.ThrowIfNull(network);
            m_skNetwork = network;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Deletes an existing HVAC loop or a zone group using the unique identifier.
        /// </summary>
        /// <param name="handle">Unique identifier (can be acquired with the GetHandle function)</param>
        /// <returns><c>true</c> if the HVAC loop or zone group is deleted successfully, <c>false</c> otherwise.</returns>
        /// <remarks>
        /// This function can be used only when the HVAC network object is constructed, using the GenerativeBuilding integration event.
        /// The supported event is <c>DHVACCompile</c>.
        /// </remarks>
        public bool DeleteObject(int handle)
        {
            // Zero from the tool is reported as false, including calls made outside the supported
            // event.
            return m_skNetwork.DeleteObjectByHandle(handle) != 0;
        }

        /// <summary>
        /// Removes air or zone terminals that refer to invalid zones from the zone group.
        /// </summary>
        public void RemoveInvalidZones()
        {
            m_skNetwork.RemoveInvalidZones();
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Releases the COM reference once; the field is cleared so a repeat call is a no-op.
        /// </summary>
        public void Dispose()
        {
            if (m_skNetwork != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skNetwork);
                m_skNetwork = null;
            }
        }
        #endregion
    }
}
