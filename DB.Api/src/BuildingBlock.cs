/*
 * Wraps one SketchDPerimeterBlock COM object in the same way Building wraps a building. Collection
 * properties build new wrappers around the block on each read, and integer flags become bools by
 * testing for nonzero. Table and attribute work goes through the Helpers classes with the block as
 * target. It adds block-level values such as height, handle and type, plus a zone lookup by
 * perimeter points.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DB.Api.Collections;
using SKETCHLib;

namespace DB.Api
{
	public class BuildingBlock : IDisposable
	{
		private SketchDPerimeterBlock m_skBlock;

		public AssemblyInstances AssemblyInstances
		{
			get
			{
				return new AssemblyInstances(m_skBlock);
			}
		}

		public ComponentBlocks ComponentBlocks
		{
			get
			{
				return new ComponentBlocks(m_skBlock);
			}
		}

		public Zones Zones
		{
			get
			{
				return new Zones(m_skBlock);
			}
		}

		public HardAttributes HardAttributes
		{
			get
			{
				return new HardAttributes(m_skBlock);
			}
		}

		/// <summary>
		/// Height and wall thickness are read from COM on every access, not stored.
		/// </summary>
		public double Height
		{
			get
			{
				return m_skBlock.GetHeight();
			}
		}

		public double ExternalWallThickness
		{
			get
			{
				return m_skBlock.GetExternalWallThickness();
			}
		}

		public int Handle
		{
			get
			{
				return m_skBlock.GetHandle();
			}
		}

		public bool IsSelected
		{
			get
			{
				return m_skBlock.IsSelected() != 0;
			}
		}

		public bool IsOpenManifold
		{
			get
			{
				return m_skBlock.IsOpenManifold() != 0;
			}
		}

		public bool HasConstructionLines
		{
			get
			{
				return m_skBlock.HasConstructionLines() != 0;
			}
		}

		/// <summary>
		/// The integer from COM is cast straight to BuildingBlockType, so a value with no matching
		/// enum member still comes back as that enum type.
		/// </summary>
		public BuildingBlockType Type
		{
			get
			{
				return (BuildingBlockType)m_skBlock.GetPerimeterBlockType();
			}
		}

		internal SketchDPerimeterBlock SketchObject
		{
			get
			{
				return m_skBlock;
			}
		}

		/// <summary>
		/// The argument goes through Utility.Param.ThrowIfNull, with its name passed along, before
		/// it is stored.
		/// </summary>
		internal BuildingBlock(SketchDPerimeterBlock skBlock)
		{
			Utility.Param.ThrowIfNull(skBlock, nameof(skBlock));
			m_skBlock = skBlock;
		}

		public Table AddTable(string tableName, int fieldCount)
		{
			return Helpers.TableOperations.AddTable(tableName, fieldCount, m_skBlock);
		}

		public Table GetTable(string tableName)
		{
			return Helpers.TableOperations.GetTable(tableName, m_skBlock);
		}

		public void RemoveTable(string tableName)
		{
			Helpers.TableOperations.RemoveTable(tableName, m_skBlock);
		}

		public void RemoveAllTables()
		{
			Helpers.TableOperations.RemoveAllTables(m_skBlock);
		}

		public string GetAttribute(string attributeName)
		{
			return Helpers.AttributeOperations.GetAttribute(attributeName, m_skBlock);
		}

		public int GetAttributeAsInt(string attributeName)
		{
			return Helpers.AttributeOperations.GetAttributeAsInt(attributeName, m_skBlock);
		}

		public double GetAttributeAsDouble(string attributeName)
		{
			return Helpers.AttributeOperations.GetAttributeAsDouble(attributeName, m_skBlock);
		}

		public int GetIntegerAttribute(string attributeName)
		{
			return Helpers.AttributeOperations.GetIntegerAttribute(attributeName, m_skBlock);
		}

		public DataObject GetAttributeDataObject(string attributeName)
		{
			return Helpers.AttributeOperations.GetAttributeDataObject(attributeName, m_skBlock);
		}

		/// <summary>
		/// Unlike Building.SetAttribute, this returns void and drops the helper's result.
		/// </summary>
		public void SetAttribute(string attributeName, string value)
		{
			Helpers.AttributeOperations.SetAttribute(attributeName, value, m_skBlock);
		}

		public bool IsAttributeTrue(string attributeName)
		{
			return Helpers.AttributeOperations.IsAttributeTrue(attributeName, m_skBlock);
		}

		public void UpdateGeometry()
		{
			m_skBlock.UpdateGeometry();
		}

		public void UpdateTileAttributes()
		{
			m_skBlock.UpdateTileAttributes();
		}

		public void UpdateTopology()
		{
			m_skBlock.UpdateTopology();
		}

		public bool SelectComponentBlock(int index)
		{
			return m_skBlock.SelectComponentBlock(index) != 0;
		}

		public bool SelectZone(int index)
		{
			return m_skBlock.SelectZone(index) != 0;
		}

		public void CreateFlatRoofs()
		{
			m_skBlock.CreateFlatRoofs();
		}

		public void ResetDefaultOpenings()
		{
			m_skBlock.ResetDefaultOpenings();
		}

		/// <summary>
		/// The points go through Utility.Param.ThrowIfNullOrEmpty and are converted into a
		/// SketchDPointList, which is passed to the block's lookup. Null from COM gives null;
		/// otherwise a new Zone wrapper is returned.
		/// </summary>
		public Zone GetZoneFromPerimeter(IEnumerable<Point3d> perimeter)
		{
			Utility.Param.ThrowIfNullOrEmpty(perimeter);
			SketchDPointList skPointList = Utility.Convert.ToSketchPointList(perimeter);
			SketchDZone zone = m_skBlock.GetZoneFromPerimeter(skPointList);
			if (zone == null)
			{
				return null;
			}

			return new Zone(zone);
		}

		/// <summary>
		/// Releases the block's COM object once and clears the field, so repeated calls do nothing.
		/// </summary>
		public void Dispose()
		{
			if (m_skBlock != null)
			{
				Marshal.ReleaseComObject(m_skBlock);
				m_skBlock = null;
			}
		}
	}
}
