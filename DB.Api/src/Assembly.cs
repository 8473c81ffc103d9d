using System;
using System.Drawing;
using System.Runtime.InteropServices;
using DB.Api.Helpers;
using DB.Api.Utility;
using SKETCHLib;
using stdole;
using Convert = DB.Api.Utility.Convert;
using Params = DB.Api.Utility.Param;

namespace DB.Api
{
    /// <summary>
    /// Represents an assembly within <see cref="AssemblyLibrary"/>.
    /// </summary>
    public class Assembly : IDisposable
    {
        /// <summary>
        /// Wraps one library assembly; the field is null after Dispose.
        /// </summary>
        private SketchDAssembly m_skAssembly;


        /// <summary>
        /// The name of the assembly.
        /// </summary>
        public String Name
        {
            get { return m_skAssembly.GetName(); }
            set
            {
                Params.ThrowIfNull(value);
                // Writes the name through the engine's SeName method, after rejecting null.
                m_skAssembly.SeName(value);
            }
        }

        /// <summary>
        /// Width of the assembly in model units.
        /// </summary>
        public Double Width
        {
            get { return m_skAssembly.GetWidth(); }
        }


        /// <summary>
        /// Height of the assembly in model units.
        /// </summary>
        public Double Height
        {
            get { return m_skAssembly.GetHeight(); }
        }


        /// <summary>
        /// Depth of the assembly in model units.
        /// </summary>
        public Double Depth
        {
            get { return m_skAssembly.GetDepth(); }
        }

        /// <summary>
        /// Returns the bitmap associated with this assembly;
        /// </summary>
        public Image Bitmap
        {
            get
            {
                // The engine may return no picture; that case yields null rather than an exception
                // from the converter.
                StdPicture pic = m_skAssembly.GetBitmap();
                if (pic == null)
                {
                    return null;
                }
                // Converts the COM picture into a System.Drawing image for managed callers.
                return Convert.StdPictureToImage(pic);
            }
        }

        /// <summary>
        /// Returns the underlying SKETCHLib object for internal usage.
        /// </summary>
        internal SketchDAssembly SketchObject
        {
            get { return m_skAssembly; }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="Assembly"/> class.
        /// </summary>
        /// <param name="skAssembly">The underlying SKETCHLib object.</param>
        internal Assembly(SketchDAssembly skAssembly)
        {
            Params.ThrowIfNull(skAssembly);

            m_skAssembly = skAssembly;
        }



        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="Assembly"/> instance and
        /// removes the reference to the unerlying SKETCHLib object.
        /// </summary>
        public void Dispose()
        {
            if (m_skAssembly != null)
            {
                // Releases the COM reference once; the null check lets Dispose be called more than
                // once.
                Marshal.ReleaseComObject(m_skAssembly);
                m_skAssembly = null;
            }
        }
    }
}
