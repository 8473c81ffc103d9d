/*
 * Wraps one SketchDBuilding COM object and exposes the building's collections, flags, tables,
 * attributes and edit operations through it. Collection properties and zone lookups build a new
 * wrapper around the same underlying object on each call rather than caching one. Flags come back
 * from COM as integers and are turned into bools by testing for nonzero. Table and attribute calls
 * go to the shared Helpers classes with the building as their target. The three simple HVAC kinds
 * share one pair of private add and remove helpers, keyed by an integer id.
 */
using System;
using System.Runtime.InteropServices;
using DB.Api.Collections;
using SKETCHLib;

namespace DB.Api
{
	public class Building: IDisposable
	{
		/// <summary>
		/// The COM building that every member reads; it is set by the constructor and cleared by
		/// Dispose.
		/// </summary>
		private SketchDBuilding m_skBuilding;

		/// <summary>
		/// Each read builds a new BuildingBlocks around the same building object. The other
		/// collection properties below follow this pattern, so nothing is cached between reads.
		/// </summary>
		public BuildingBlocks BuildingBlocks
		{
			get
			{
				return new BuildingBlocks(m_skBuilding);
			}
		}

		/// <summary>
		/// Kind ids handed to the COM calls for simple HVAC components. Each AHU, boiler and
		/// chiller property and each add or remove method passes one of these three values.
		/// </summary>
		private const int AhuHvacId = 0;

		private const int BoilerHvacId = 1;

		private const int ChillerHvacId = 2;

		public ComponentBlocks ComponentBlocks
		{
			get
			{
				return new ComponentBlocks(m_skBuilding);
			}
		}

		public AssemblyInstances AssemblyInstances
		{
			get
			{
				return new AssemblyInstances(m_skBuilding);
			}
		}

		public Planes Planes
		{
			get
			{
				return new Planes(m_skBuilding);
			}
		}

		public Bookmarks Bookmarks
		{
			get
			{
				return new Bookmarks(m_skBuilding);
			}
		}

		/// <summary>
		/// Unlike the other collection properties, this one fetches the polygon list from COM first
		/// and wraps that list, not the building.
		/// </summary>
		public Polygons PrimaryGeomoetryPolygons
		{
			get
			{
				SketchDPolygonList polygonList = m_skBuilding.GetPrimaryGeometryPolygonList();
				return new Polygons(polygonList);
			}
		}

		public SolarCollectors SolarCollectors
		{
			get
			{
				return new SolarCollectors(m_skBuilding);
			}
		}

		public SimpleHvacComponents AhuHvacComponents
		{
			get
			{
				return new SimpleHvacComponents(m_skBuilding, AhuHvacId);
			}
		}

		public SimpleHvacComponents BoilerHvacComponents
		{
			get
			{
				return new SimpleHvacComponents(m_skBuilding, BoilerHvacId);
			}
		}

		public SimpleHvacComponents ChillerHvacComponents
		{
			get
			{
				return new SimpleHvacComponents(m_skBuilding, ChillerHvacId);
			}
		}

		public HardAttributes HardAttributes
		{
			get
			{
				return new HardAttributes(m_skBuilding);
			}
		}

		/// <summary>
		/// Any nonzero integer from the COM call reads as true.
		/// </summary>
		public bool IsSelected
		{
			get
			{
				return m_skBuilding.IsSelected() != 0;
			}
		}

		public bool HasConstructionLines
		{
			get
			{
				return m_skBuilding.HasConstructionLines() != 0;
			}
		}

		public bool HasOutlines
		{
			get
			{
				return m_skBuilding.HasOutlines() != 0;
			}
		}

		/// <summary>
		/// Yields null, not an empty wrapper, when the building has no HVAC network, so callers
		/// must check before use.
		/// </summary>
		public HvacNetwork HvacNetwork
		{
			get
			{
				SketchDHVACNetwork hvacNetwork = m_skBuilding.GetHVACNetwork();
				if (hvacNetwork == null)
				{
					return null;
				}

				return new HvacNetwork(hvacNetwork);
			}
		}

		internal SketchDBuilding SketchObject
		{
			get
			{
				return m_skBuilding;
			}
		}

		/// <summary>
		/// The argument goes through Utility.Param.ThrowIfNull before it is stored, and internal
		/// access keeps construction inside this assembly.
		/// </summary>
		internal Building(SketchDBuilding skBuilding)
		{
			Utility.Param.ThrowIfNull(skBuilding);
			m_skBuilding = skBuilding;
		}

		/// <summary>
		/// The bool is turned into a short by Utility.Convert.ToShort because the COM method takes
		/// a short flag; GetMeanLevelHeight does the same.
		/// </summary>
		public double GetHeight(bool includeUnoccupiedZones)
		{
			return m_skBuilding.GetHeight(Utility.Convert.ToShort(includeUnoccupiedZones));
		}

		public double GetMeanLevelHeight(bool includeUnoccupiedZones)
		{
			return m_skBuilding.GetMeanLevelHeight(Utility.Convert.ToShort(includeUnoccupiedZones));
		}

		/// <summary>
		/// Returns null when COM finds no zone for the handle. Otherwise a new Zone wrapper is made
		/// on every call, so two lookups give distinct objects.
		/// </summary>
		public Zone GetZoneFromHandle(int zoneHandle)
		{
			SketchDZone zone = m_skBuilding.GetZoneFromHandle(zoneHandle);
			if (zone == null)
			{
				return null;
			}

			return new Zone(zone);
		}

		public Table GetTable(string tableName)
		{
			return Helpers.TableOperations.GetTable(tableName, m_skBuilding);
		}

		public Table AddTable(string tableName, int fieldCount)
		{
			return Helpers.TableOperations.AddTable(tableName, fieldCount, m_skBuilding);
		}

		public void RemoveTable(string tableName)
		{
			Helpers.TableOperations.RemoveTable(tableName, m_skBuilding);
		}

		public void RemoveAllTables()
		{
			Helpers.TableOperations.RemoveAllTables(m_skBuilding);
		}

		/// <summary>
		/// Passes on the helper's bool result, whereas BuildingBlock.SetAttribute drops it.
		/// </summary>
		public bool SetAttribute(string attributeName, string value)
		{
			return Helpers.AttributeOperations.SetAttribute(attributeName, value, m_skBuilding);
		}

		public string GetAttribute(string attributeName)
		{
			return Helpers.AttributeOperations.GetAttribute(attributeName, m_skBuilding);
		}

		public int GetAttributeAsInt(string attributeName)
		{
			return Helpers.AttributeOperations.GetAttributeAsInt(attributeName, m_skBuilding);
		}

		public double GetAttributeAsDouble(string attributeName)
		{
			return Helpers.AttributeOperations.GetAttributeAsDouble(attributeName, m_skBuilding);
		}

		public int GetIntegerAttribute(string attributeName)
		{
			return Helpers.AttributeOperations.GetIntegerAttribute(attributeName, m_skBuilding);
		}

		public DataObject GetAttributeDataObject(string attributeName)
		{
			return Helpers.AttributeOperations.GetAttributeDataObject(attributeName, m_skBuilding);
		}

		public Zone GetZoneFromIdfName(string idfName)
		{
			Utility.Param.ThrowIfNull(idfName);
			SketchDZone zone = m_skBuilding.GetZoneFromIDFName(idfName);
			if (zone == null)
			{
				return null;
			}

			return new Zone(zone);
		}

		public bool IsAttributeTrue(string attributeName)
		{
			return Helpers.AttributeOperations.IsAttributeTrue(attributeName, m_skBuilding);
		}

		public void CreateBookmark()
		{
			m_skBuilding.CreateBookmark();
		}

		public void CreateFlatRoofs()
		{
			m_skBuilding.CreateFlatRoofs();
		}

		public void CreateNgPerimeterBlock(int zoneCount)
		{
			m_skBuilding.CreateNGPerimeterBlock(zoneCount);
		}

		public void CreateObjectIdfNames()
		{
			m_skBuilding.CreateObjectIDFNames();
		}

		public void UpdateTileAttributes()
		{
			m_skBuilding.UpdateTileAttributes();
		}

		public void UpdateLumping()
		{
			m_skBuilding.UpdateLumping();
		}

		public void UpdateGeometry()
		{
			m_skBuilding.UpdateGeometry();
		}

		public void DeleteAllAssemblyInstances()
		{
			m_skBuilding.DeleteAssemblyInstances();
		}

		public void CheckValidOpeningFrameThinknesses()
		{
			m_skBuilding.CheckValidOpeningFrameThicknesses();
		}

		public bool SelectBuildingBlock(int index)
		{
			return m_skBuilding.SelectPerimeterBlock(index) != 0;
		}

		public bool SelectComponentBlock(int index)
		{
			return m_skBuilding.SelectComponentBlock(index) != 0;
		}

		public bool SelectPlane(int index)
		{
			return m_skBuilding.SelectPlane(index) != 0;
		}

		public bool ExportHvacSystem(string filePath)
		{
			Utility.Param.ThrowIfNull(filePath);
			return m_skBuilding.WriteHVACSystemToIDF(filePath) != 0;
		}

		/// <summary>
		/// The path is checked for null and for an existing file before the COM import runs.
		/// ExportHvacSystem checks only for null, since it writes the file.
		/// </summary>
		public bool ImportHvacSystem(string filePath)
		{
			Utility.Param.ThrowIfNull(filePath);
			Utility.Param.ThrowIfFileNotFound(filePath);
			return m_skBuilding.ImportHVACSystem(filePath) != 0;
		}

		/// <summary>
		/// These six add and remove methods drop the bool from the private helpers and return void.
		/// </summary>
		public void AddAhuHvacComponent()
		{
			AddSimpleHvacComponent(AhuHvacId);
		}

		public void AddBoilerHvacComponent()
		{
			AddSimpleHvacComponent(BoilerHvacId);
		}

		public void AddChillerHvacComponent()
		{
			AddSimpleHvacComponent(ChillerHvacId);
		}

		public void RemoveAhuHvacComponent(int index)
		{
			RemoveSimpleHvacComponent(AhuHvacId, index);
		}

		public void RemoveBoilerHvacComponent(int index)
		{
			RemoveSimpleHvacComponent(BoilerHvacId, index);
		}

		public void RemoveChillerHvacComponent(int index)
		{
			RemoveSimpleHvacComponent(ChillerHvacId, index);
		}

		public void ResetDefaultOpenings()
		{
			m_skBuilding.ResetDefaultOpenings();
		}

		/// <summary>
		/// Both zones are checked before their underlying COM objects are passed, in this order, to
		/// the building's comparison; a nonzero result means true.
		/// </summary>
		public bool IsZoneMoreExternalThanAdjacentZone(Zone zone, Zone adjacentZone)
		{
			Utility.Param.ThrowIfNull(zone, nameof(zone));
			Utility.Param.ThrowIfNull(adjacentZone, nameof(adjacentZone));
			return m_skBuilding.IsZoneMoreExternalThanAdjacentZone(zone.SketchObject, adjacentZone.SketchObject) != 0;
		}

		private bool AddSimpleHvacComponent(int id)
		{
			return m_skBuilding.AddSimpleHVACComponent(id) != 0;
		}

		private bool RemoveSimpleHvacComponent(int id, int index)
		{
			return m_skBuilding.RemoveSimpleHVACComponent(id, index) != 0;
		}

		/// <summary>
		/// Releases the COM object once and clears the field, so a second call does nothing.
		/// </summary>
		public void Dispose()
		{
			if (m_skBuilding != null)
			{
				Marshal.ReleaseComObject(m_skBuilding);
				m_skBuilding = null;
			}
		}
	}
}
