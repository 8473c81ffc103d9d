/*
 * Exposes one set of thermal-bridging lengths from a sketch-layer COM object as read-only doubles.
 * Each property calls the matching getter every time it is read, with no caching. The plain wall
 * group and the metal wall group offer the same set of junction kinds, and one
 * exposed-ground-floor length follows them. Zone creates these objects and passes selector 0 or 1
 * to the COM zone to choose which set is returned. Dispose releases the COM reference.
 */
using System;
using System.Runtime.InteropServices;

using DB.Api.Utility;

using SKETCHLib;

namespace DB.Api
{
	public class ZoneBridgingLengths : IDisposable
	{
		private SketchDBridgingLength m_bridgingLength;

		public double WallExternalFloorLength
		{
			get { return m_bridgingLength.GetWallExternalFloorLength(); }
		}

		public double WallInternalFloorLength
		{
			get { return m_bridgingLength.GetWallInternalFloorLength(); }
		}

		public double WallRoofLength
		{
			get { return m_bridgingLength.GetWallRoofLength(); }
		}

		public double WallWallLength
		{
			get { return m_bridgingLength.GetWallWallLength(); }
		}

		public double WallGroundFloorLength
		{
			get { return m_bridgingLength.GetWallGroundFloorLength(); }
		}

		public double WallLintelLength
		{
			get { return m_bridgingLength.GetWallLintelLength(); }
		}

		public double WallCillLength
		{
			get { return m_bridgingLength.GetWallCillLength(); }
		}

		public double WallJambLength
		{
			get { return m_bridgingLength.GetWallJambLength(); }
		}

		public double MetalWallExternalFloorLength
		{
			get { return m_bridgingLength.GetMetalWallExernalFloorLength(); }
		}

		public double MetalWallInternalFloorLength
		{
			get { return m_bridgingLength.GetMetalWallInternalFloorLength(); }
		}

		public double MetalWallRoofLength
		{
			get { return m_bridgingLength.GetMetalWallRoofLength(); }
		}

		public double MetalWallWallLength
		{
			get {return m_bridgingLength.GetMetalWallWallLength(); }
		}

		public double MetalWallGroundFloorLength
		{
			get { return m_bridgingLength.GetMetalWallGroundFloorLength(); }
		}

		public double MetalWallLintelLength
		{
			get { return m_bridgingLength.GetMetalWallLintelLength(); }
		}

		public double MetalWallCillLength
		{
			get { return m_bridgingLength.GetMetalWallCillLength(); }
		}

		public double MetalWallJambLength
		{
			get { return m_bridgingLength.GetMetalWallJambLength(); }
		}

		public double ExposedWallGroundFloorLength
		{
			get { return m_bridgingLength.GetExposedWallGroundFloorLength(); }
		}

		internal SketchDBridgingLength SketchObject
		{
			get { return m_bridgingLength; }
		}

		/// <summary>
		/// The constructor is internal and receives a non-null object, because Zone checks for null
		/// before wrapping.
		/// </summary>
		internal ZoneBridgingLengths(SketchDBridgingLength skBridgingLength)
		{
			Param.ThrowIfNull(skBridgingLength);
			m_bridgingLength = skBridgingLength;
		}

		/// <summary>
		/// After Dispose every length property dereferences null, and a repeated Dispose call does
		/// nothing.
		/// </summary>
		public void Dispose()
		{
			if (m_bridgingLength != null)
			{
				Marshal.ReleaseComObject(m_bridgingLength);
				m_bridgingLength = null;
			}
		}
	}
}
