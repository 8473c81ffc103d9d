/*
 * Wraps a native point so its X, Y and Z coordinates read and write straight through to the COM
 * object, and releases that object on Dispose.
 */
using System;
using System.Runtime.InteropServices;
using DB.Api.Utility;
using SKETCHLib;

namespace DB.Api
{
    /// <summary>
    /// Wrapper for a SketchDPoint object
    /// </summary>
    public class Point3d : IDisposable
    {
        /// <summary>
        /// Set by the constructor, which rejects null; cleared by Dispose, after which reading a
        /// coordinate throws NullReferenceException.
        /// </summary>
        private SketchDPoint m_skPoint;

        /// <summary>
        /// X coordinate
        /// </summary>
        public double X
        {
            get
            {
                return m_skPoint.X;
            }
            set
            {
                // Writes go directly to the native point with no copy kept here, so any other
                // wrapper holding the same native point sees the change.
                m_skPoint.X = value;
            }
        }

        /// <summary>
        /// Y coordinate
        /// </summary>
        public double Y
        {
            get
            {
                return m_skPoint.Y;
            }
            set
            {
                m_skPoint.Y = value;
            }
        }

        /// <summary>
        /// Z coordinate
        /// </summary>
        public double Z
        {
            get
            {
                return m_skPoint.Z;
            }
            set
            {
                m_skPoint.Z = value;
            }
        }

        /// <summary>
        /// Underlying SketchDPoint object
        /// </summary>
        internal SketchDPoint SketchObject
        {
            get
            {
                return m_skPoint;
            }
        }

        internal Point3d(SketchDPoint skPoint)
        {
            Param.ThrowIfNull(skPoint);

            m_skPoint = skPoint;
        }

        public void Dispose()
        {
            if (m_skPoint != null)
            {
                Marshal.ReleaseComObject(m_skPoint);
                m_skPoint = null;
            }
        }
    }
}
