/*
 * Wraps a sketch-layer zone COM object and forwards nearly every property and method to it, so
 * values are read live on each access and nothing is cached. Integer results that act as flags
 * become bool by a non-zero test. Collection and measurement properties build a new wrapper around
 * the returned COM object on each read. Table and attribute work is handed to TableOperations and
 * AttributeOperations together with the underlying zone. Dispose releases the COM reference, and
 * any member used after that dereferences null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using DB.Api.Collections;
using DB.Api.Helpers;
using DB.Api.Utility;

using SKETCHLib;

namespace DB.Api
{
	public class Zone : IDisposable
	{
		private SketchDZone m_skZone;

		/// <summary>
		/// Each read builds a new Surfaces wrapper around the zone, so two reads give two separate
		/// objects.
		/// </summary>
		public Surfaces Surfaces
		{
			get { return (new Surfaces(m_skZone)); }
		}

		public Polygons FloorPolygons
		{
			get
			{
				SketchDPolygonList polygonList = m_skZone.GetFloorPolygonList();
				return (new Polygons(polygonList));
			}
		}

		public HardAttributes HardAttributes
		{
			get { return (new HardAttributes(m_skZone)); }
		}

		public string Name
		{
			get { return m_skZone.GetName(); }
			set
			{
				Param.ThrowIfNull(value);
				m_skZone.SetName(value);
			}
		}

		public string IdfName
		{
			get { return m_skZone.GetIDFZoneName(); }
		}

		public int SbemCornerCount
		{
			// The count from the sketch layer is cast to int.
			get { return ((int)m_skZone.GetNumberOfSBEMCorners()); }
		}

		public double FloatingPartitionArea
		{
			get { return m_skZone.GetFloatingPartitionArea(); }
		}

		public double FloorArea
		{
			get { return m_skZone.GetFloorArea(); }
		}

		public double LumpedFloorArea
		{
			get { return m_skZone.GetLumpedFloorArea(); }
		}

		public double Volume
		{
			get { return m_skZone.GetVolume(); }
		}

		public double LumpedVolume
		{
			get { return m_skZone.GetLumpedVolume(); }
		}

		public double FloorVoidVolume
		{
			get { return m_skZone.GetFloorVoidVolume(); }
		}

		public double LumpedFloorVoidVolume
		{
			get { return m_skZone.GetLumpedFloorVoidVolume(); }
		}

		public double CeilingVoidVolume
		{
			get { return m_skZone.GetCeilingVoidVolume(); }
		}

		public double LumpedCeilingVoidVolume
		{
			get { return m_skZone.GetLumpedCeilingVoidVolume();}
		}

		public double LinkZoneVolume
		{
			get { return m_skZone.GetLinkZoneVolume(); }
		}

		public bool IsLumpedOut
		{
			// Any non-zero return counts as true, not only 1. The same test is used for the other
			// flag properties and for SelectSurface.
			get { return (m_skZone.IsLumpedOut() != 0 ? true : false); }
		}

		public bool IsOpenManifold
		{
			get { return (m_skZone.IsOpenManifold() != 0 ? true : false); }
		}

		public int Handle
		{
			get { return m_skZone.GetHandle(); }
		}

		public int LumpedHandle
		{
			get { return m_skZone.GetLumpedZoneHandle(); }
		}

		public int InheritedHandle
		{
			get { return m_skZone.GetInheritedHandle(); }
		}

		public bool IsSelected
		{
			get { return (m_skZone.IsSelected() != 0 ? true : false); }
		}

		public bool IsConvex
		{
			get { return (m_skZone.IsConvex() != 0 ? true : false); }
		}

		public bool HasConstructionLines
		{
			get { return (m_skZone.HasConstructionLines() != 0 ? true : false); }
		}

		public int ParentBuildingBlockIndex
		{
			get { return (m_skZone.GetPerimeterBlockIndex()); }
		}

		public bool IsChildZone
		{
			// This makes two separate COM calls. For example, Handle 12 and LumpedHandle 7 gives
			// true, while equal handles give false.
			get { return (Handle != LumpedHandle); }
		}

		public ZoneBridgingLengths ThermalBridgingLengths
		{
			get
			{
				// The argument 0 selects this set of lengths, and
				// ExposedGroundFloorThermalBridgingLengths passes 1. A null from the sketch layer
				// is returned as null instead of being wrapped.
				SketchDBridgingLength bridgingLength = m_skZone.GetThermalBridgingLengths(0);
				if (bridgingLength == null) { return null; }
				else { return (new ZoneBridgingLengths(bridgingLength)); }
			}
		}

		public ZoneBridgingLengths ExposedGroundFloorThermalBridgingLengths
		{
			get
			{
				SketchDBridgingLength bridgingLength = m_skZone.GetThermalBridgingLengths(1);
				if (bridgingLength == null) { return null; }
				else { return (new ZoneBridgingLengths(bridgingLength)); }
			}
		}

		public BoundingBox3d Bounds
		{
			get
			{
				// The six locals are zeroed because ref arguments must be definitely assigned. The
				// COM call overwrites them, and they are then packed into min and max corner
				// points.
				double minX = 0, minY = 0, minZ = 0, maxX = 0, maxY = 0, maxZ = 0;
				m_skZone.GetBoundingBox(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
				SketchDPoint min = new SketchDPoint() { X = minX, Y = minY, Z = minZ };
				SketchDPoint max = new SketchDPoint() { X = maxX, Y = maxY, Z = maxZ };
				return (new BoundingBox3d(min, max));
			}
		}

		public BoundingBox3d InnerVolumeBounds
		{
			get
			{
				double minX = 0, minY = 0, minZ = 0, maxX = 0, maxY = 0, maxZ = 0;
				m_skZone.GetInnerVolumeBoundingBox(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
				SketchDPoint min = new SketchDPoint() { X = minX, Y = minY, Z = minZ };
				SketchDPoint max = new SketchDPoint() { X = maxX, Y = maxY, Z = maxZ };
				return new BoundingBox3d(min, max);
			}
		}

		public InnerSurfaceMode InnerSurfaceMode
		{
			// This cast is not range-checked, so an unexpected integer yields an unnamed
			// InnerSurfaceMode value.
			get { return (InnerSurfaceMode)m_skZone.GetInnerSurfaceMode(); }
		}

		internal SketchDZone SketchObject
		{
			get { return m_skZone; }
		}

		/// <summary>
		/// The table and attribute members below all pass this zone's COM object as the owner to
		/// the shared helper classes.
		/// </summary>
		public Table AddTable(string tableName, int fieldCount)
		{
			return (TableOperations.AddTable(tableName, fieldCount, m_skZone));
		}

		public Table GetTable(string tableName)
		{
			return (TableOperations.GetTable(tableName, m_skZone));
		}

		public void RemoveTable(string tableName)
		{
			TableOperations.RemoveTable(tableName, m_skZone);
		}

		public void RemoveAllTables()
		{
			TableOperations.RemoveAllTables(m_skZone);
		}

		public void SetAttribute(string attributeName, string value)
		{
			AttributeOperations.SetAttribute(attributeName, value, m_skZone);
		}

		public string GetAttribute(string attributeName)
		{
			return (AttributeOperations.GetAttribute(attributeName, m_skZone));
		}

		public int GetAttributeAsInt(string attributeName)
		{
			return (AttributeOperations.GetAttributeAsInt(attributeName, m_skZone));
		}

		public double GetAttributeAsDouble(string attributeName)
		{
			return (AttributeOperations.GetAttributeAsDouble(attributeName, m_skZone));
		}

		public int GetIntegerAttribute(string attributeName)
		{
			return (AttributeOperations.GetIntegerAttribute(attributeName, m_skZone));
		}

		public DataObject GetAttributeDataObject(string attributeName)
		{
			return (AttributeOperations.GetAttributeDataObject(attributeName, m_skZone));
		}

		public bool IsAttributeTrue(string attributeName)
		{
			return (AttributeOperations.IsAttributeTrue(attributeName, m_skZone));
		}

		/// <summary>
		/// The sketch layer returns the child handles as one comma-separated string. A null or
		/// empty string gives an empty array. Otherwise each piece goes through Int32.Parse, which
		/// throws on an empty or non-numeric piece, and is resolved by parentBuilding. For example,
		/// "3,8" gives the zones for handles 3 and 8, in that order. parentBuilding is only used
		/// when the list is non-empty.
		/// </summary>
		public IEnumerable<Zone> GetChildZones(Building parentBuilding)
		{
			string zoneList = m_skZone.GetChildZoneList();
			if (string.IsNullOrEmpty(zoneList)) { return new Zone[0]; }

			string[] zoneIDs = zoneList.Split(new char[] { ',' });
			Zone[] zones = new Zone[zoneIDs.Length];
			for (int i = 0; i < zoneIDs.Length; i++)
			{
				int zoneID = Int32.Parse(zoneIDs[i]);
				zones[i] = parentBuilding.GetZoneFromHandle(zoneID);
			}
			return zones;
		}

		public Point3d GetDaylightSensorLocation(int idx)
		{
			// A null location from the sketch layer gives null, not a point.
			SketchDPoint location = m_skZone.GetDaylightSensorLocation(idx);
			if (location == null) { return null; }
			else { return (new Point3d(location)); }
		}

		public Polygons GetOffsetFloorPolygons(double offset)
		{
			SketchDPolygonList polygonList = m_skZone.GetOffsetFloorPolygonList(offset);
			// A null polygon list gives null instead of an empty Polygons.
			if (polygonList == null) { return null; }
			return (new Polygons(polygonList));
		}

		public void UpdateGeometry()
		{
			m_skZone.UpdateGeometry();
		}

		public void UpdateTileAttributes()
		{
			m_skZone.UpdateTileAttributes();
		}

		public void ResetDefaultOpenings()
		{
			m_skZone.ResetDefaultOpenings();
		}

		public bool SelectSurface(int surfaceIdx)
		{
			return (m_skZone.SelectSurface(surfaceIdx) != 0 ? true : false);
		}

		public void WriteBodyGeometryToFile(string filePath)
		{
			// The path is checked before it reaches the COM call.
			Param.ThrowIfNull(filePath);
			m_skZone.WriteBodyGeometryToFile(filePath);
		}

		/// <summary>
		/// The constructor is internal, so instances come only from code in this assembly, which
		/// supplies an existing COM zone.
		/// </summary>
		internal Zone(SketchDZone skZone)
		{
			Param.ThrowIfNull(skZone);
			m_skZone = skZone;
		}

		public void Dispose()
		{
			if (m_skZone != null)
			{
				Marshal.ReleaseComObject(m_skZone);
				m_skZone = null;
			}
		}
	}
}
