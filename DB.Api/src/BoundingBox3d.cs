using System;

using SKETCHLib;

using Convert = DB.Api.Utility.Convert;
using Params = DB.Api.Utility.Param;

namespace DB.Api
{
    /// <summary>
    /// Describes the extent of the building model in 3D space.
    /// </summary>
    public class BoundingBox3d : IDisposable
    {
        /// <summary>
        /// These points are owned by the box and disposed with it; the setters replace them without
        /// disposing the old ones.
        /// </summary>
        private Point3d m_minPt;
        private Point3d m_maxPt;

        /// <summary>
        /// Gets/sets the min-most point in the model in 3d space.
        /// </summary>
        public Point3d MinPoint
        {
            get { return m_minPt; }
            set
            {
                Params.ThrowIfNull(value);
                m_minPt = value;
            }
        }

        /// <summary>
        /// Gets/sets the max-most point in the model in 3d space
        /// </summary>
        public Point3d MaxPoint
        {
            get { return m_maxPt; }
            set
            {
                Params.ThrowIfNull(value);
                m_maxPt = value;
            }
        }

        /// <summary>
        /// Returns the horizontal extent of the model.
        /// </summary>
        public double ExtentX
        {
            get { return (MaxPoint.X - MinPoint.X); }
        }


        /// <summary>
        /// Returns the extent of the model along the Y axis.
        /// </summary>
        public double ExtentY
        {
            get { return (MaxPoint.Y - MinPoint.Y); }
        }


        /// <summary>
        /// Returns the vertical extent of the model.
        /// </summary>
        public double ExtentZ
        {
            // Not clamped, so reversed corners give a negative extent.
            get { return (MaxPoint.Z - MinPoint.Z); }
        }


        /// <summary>
        /// Returns the centre of the bounding box in model units.
        /// </summary>
        public Point3d Centre
        {
            get
            {
                // Built from a new SketchDPoint because Point3d is constructed from that engine
                // type.
                var pt = new SketchDPoint
                {
                    X = MinPoint.X + (ExtentX / 2),
                    Y = MinPoint.Y + (ExtentY / 2),
                    Z = MinPoint.Z + (ExtentZ / 2)

                };

                // Each read returns a new point, which the caller then owns.
                return new Point3d(pt);
            }
        }



        /// <summary>
        /// Creates a new instance of <see cref="BoundingBox3d"/> class.
        /// </summary>
        internal BoundingBox3d(Point3d minPt, Point3d maxPt)
        {
            MinPoint = minPt;
            MaxPoint = maxPt;
        }

        /// <summary>
        /// Wraps each engine point in a Point3d that this box owns.
        /// </summary>
        internal BoundingBox3d(SketchDPoint minPt, SketchDPoint maxPt)
        {
            MinPoint = new Point3d(minPt);
            MaxPoint = new Point3d(maxPt);
        }

        #region Methods
        /// <summary>
        /// Returns a boolean if point is contained within the bounding box
        /// </summary>
        public bool Contains(Point3d pt)
        {
            // Inclusive on every face, so points on the boundary count as inside.
            if (pt.X < MinPoint.X 
                || pt.X > MaxPoint.X
                || pt.Y < MinPoint.Y
                || pt.Y > MaxPoint.Y
                || pt.Z < MinPoint.Z
                || pt.Z > MaxPoint.Z)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Releases the unmanaged resources used by <see cref="BoundingBox3d"/>.
        /// </summary>
        public void Dispose()
        {
            // Disposes the points this box holds and nulls them, so a second call does nothing;
            // points passed in by a caller are disposed too.
            if (m_minPt != null)
            {
                m_minPt.Dispose();
                m_minPt = null;
            }
            if (m_maxPt != null)
            {
                m_maxPt.Dispose();
                m_maxPt = null;
            }
        }
        #endregion
    }
}
