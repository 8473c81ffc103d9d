/*
 * Holds a mutable 2D coordinate as plain doubles, with no native object.
 */
namespace DB.Api
{
    public class Point2d
    {
        public double X { get; set; }
        public double Y { get; set; }

        internal Point2d(double x = 0,
                         double y = 0)
        {
            X = x;
            Y = y;
        }
    }
}
