/*
 * Converts .NET values into the forms the COM layer takes. Bools become 1 or 0 as a short or int,
 * Point3d values become new SketchDPoint objects or point lists, and a StdPicture becomes a
 * System.Drawing.Image.
 */
using System;
using System.Collections.Generic;

namespace DB.Api.Utility
{
    public static class Convert
    {
        public static short ToShort(bool b)
        {
            return (short)(b ? 1 : 0);
        }

        public static int ToInt(bool b)
        {
            return b ? 1 : 0;
        }

        public static SKETCHLib.SketchDPoint ToSketchPoint(Point3d pt)
        {
            var skPt = new SKETCHLib.SketchDPoint();

            skPt.X = pt.X;
            skPt.Y = pt.Y;
            skPt.Z = pt.Z;

            return skPt;
        }

        public static SKETCHLib.SketchDPointList ToSketchPointList(IEnumerable<Point3d> collection)
        {
            var skList = new SKETCHLib.SketchDPointList();

            // Points are added in enumeration order, and an empty sequence yields an empty list.
            foreach (Point3d pt in collection)
            {
                SKETCHLib.SketchDPoint skPt = ToSketchPoint(pt);
                skList.AddPoint(skPt);
            }

            return skList;
        }

        public static System.Drawing.Image StdPictureToImage(stdole.StdPicture stdPicture)
        {
            return ImageConverter.StdPictureToImage(stdPicture);
        }

        //Inherit from AxHost since we want to access functionality that is protected.
        private class ImageConverter : System.Windows.Forms.AxHost
        {
            /// <summary>
            /// The constructor is private, so the class is never instantiated and only its static
            /// member is used. The base call is needed because AxHost has no parameterless
            /// constructor.
            /// </summary>
            private ImageConverter()
                : base("")
            {
            }

            public static System.Drawing.Image StdPictureToImage(stdole.StdPicture stdPicture)
            {
                return GetPictureFromIPictureDisp(stdPicture);
            }
        }
    }
}
