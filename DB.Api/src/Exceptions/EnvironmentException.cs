using System;
using System.Runtime.Serialization;

namespace DB.Api.Exceptions
{
    /// <summary>
    /// The exception that is thrown when a general, internal or unexpected error has been encountered by EnergyPlus.
    /// </summary>
    public class EnvironmentException : SyraTixException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DB.Api.Exceptions.EnvironmentException" /> class.
        /// </summary>
        public EnvironmentException()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DB.Api.Exceptions.EnvironmentException" /> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public EnvironmentException(string message)
            : base(message)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DB.Api.Exceptions.EnvironmentException" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the <paramref name="inner" /> parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public EnvironmentException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:System.Exception" /> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info" /> parameter is null.</exception>
        /// <exception cref="T:System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult" /> is zero (0).</exception>
        public EnvironmentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
