using System;
using System.Runtime.InteropServices;

namespace DB.Api
{
    /// <summary>
    /// Represents a SyraTix error.
    /// </summary>
    public class Error : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Holds the COM error object; it is set to null by Dispose, so every property getter
        /// throws a NullReferenceException once the error has been disposed.
        /// </summary>
        private SKETCHLib.SketchDError m_skError;

        #endregion

        #region Public Properties

        /// <summary>
        /// The category of the error.
        /// </summary>
        public ErrorCategory Category
        {
            get
            {
                // Casts the raw integer from the COM object straight to ErrorCategory with no
                // range check, so an unknown value yields an undefined enum member rather than an
                // exception.
                return (ErrorCategory)m_skError.GetErrorInfoType();
            }
        }

        /// <summary>
        /// The error information.
        /// </summary>
        public string Info
        {
            get
            {
                return m_skError.GetErrorInfo();
            }
        }

        /// <summary>
        /// The error code.
        /// </summary>
        public int Code
        {
            get
            {
                return m_skError.GetErrorCode();
            }
        }

        /// <summary>
        /// The error string index.
        /// </summary>
        public int StringIndex
        {
            get
            {
                return m_skError.GetStringIndex();
            }
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// The underlying SyraTix Object.
        /// </summary>
        internal SKETCHLib.SketchDError SketchObject
        {
            get
            {
                return m_skError;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the Error class.
        /// </summary>
        /// <param name="skError">The underlying SketchDError object.</param>
        internal Error(SKETCHLib.SketchDError skError)
        {
            // Rejects a null COM object here so that the getters never have to check for one
            // before the object is disposed.
            Utility.Param.ThrowIfNull(skError);

            m_skError = skError;
        }

        #endregion


        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // The null check makes a second Dispose call do nothing instead of releasing the same
            // COM object twice.
            if (m_skError != null)
            {
                Marshal.ReleaseComObject(m_skError);
                m_skError = null;
            }
        }
    }
}
