using SKETCHLib;

namespace DB.Api
{
    /// <summary>
    /// Describes the extent of the building model in 2d space
    /// </summary>
    public class BoundingBox2d
    {
        /// <summary>
        /// Both corners are non-null after construction, because the setters reject null.
        /// </summary>
        private Point2d m_minPt;
        private Point2d m_maxPt;

        /// <summary>
        /// Gets/sets the min-most point in the model in 2d space
        /// </summary>
        public Point2d MinPoint
        {
            get { return m_minPt; }
            set
            {
                Utility.Param.ThrowIfNull(value);
                m_minPt = value;
            }
        }

        /// <summary>
        /// Gets/sets the max-most point in the model in 2d space
        /// </summary>
        public Point2d MaxPoint
        {
            get { return m_maxPt; }
            set
            {
                Utility.Param.ThrowIfNull(value);
                m_maxPt = value;
            }
        }

        /// <summary>
        /// Returns the horizontal extent of the model.
        /// </summary>
        public double ExtentX
        {
            // Not clamped: a MaxPoint below MinPoint gives a negative extent.
            get { return (MaxPoint.X - MinPoint.X); }
        }


        /// <summary>
        /// Returns the vertial extent of the model;
        /// </summary>
        public double ExtentY
        {
            get { return (MaxPoint.Y - MinPoint.Y); }
        }

        /// <summary>
        /// Returns the centre of the bounding box in model units.
        /// </summary>
        public Point2d Centre
        {
            // Midpoint of the corners, e.g. min (2,4) and max (10,8) give centre (6,6).
            get { return new Point2d(MinPoint.X + (ExtentX / 2), MinPoint.Y + (ExtentY / 2)); }
        }

        /// <summary>
        /// Creates a new instance of <see cref="BoundingBox2d"/> class.
        /// </summary>
        internal BoundingBox2d(Point2d minPt, Point2d maxPt)
        {
            MinPoint = minPt;
            MaxPoint = maxPt;
        }

        /// <summary>
        /// Drops Z and copies X and Y into new points, so this box keeps no reference to the 3D
        /// points.
        /// </summary>
        internal BoundingBox2d(BoundingBox3d bb3d)
        {
            MinPoint = new Point2d(bb3d.MinPoint.X, bb3d.MinPoint.Y);
            MaxPoint = new Point2d(bb3d.MaxPoint.X, bb3d.MaxPoint.Y);
        }

        #region Methods
        /// <summary>
        /// Returns a boolean if point is contained within the bounding box
        /// </summary>
        public bool Contains(Point2d pt)
        {
            // Edges are inclusive: a point lying exactly on MinPoint or MaxPoint counts as
            // contained.
            if (pt.X < MinPoint.X
                || pt.X > MaxPoint.X
                || pt.Y < MinPoint.Y
                || pt.Y > MaxPoint.Y)
                return false;
            else
                return true;
        }
        #endregion
    }
}
