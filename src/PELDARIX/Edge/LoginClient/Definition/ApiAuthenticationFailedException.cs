using System;
using System.Runtime.Serialization;

namespace PELDARIX.Edge.LoginClient.Definition
{
    /// <summary>
    /// Exception used to communicate authentication failures.
    /// </summary>
    [Serializable]
    public class ApiAuthenticationFailedException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <seealso cref="ApiAuthenticationFailedException"/> type.
        /// </summary>
        public ApiAuthenticationFailedException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <seealso cref="ApiAuthenticationFailedException"/> type.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public ApiAuthenticationFailedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <seealso cref="ApiAuthenticationFailedException"/> type.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="inner">Inner exception.</param>
        public ApiAuthenticationFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <seealso cref="ApiAuthenticationFailedException"/> type.
        /// </summary>
        /// <param name="serializationInfo">Serialization info.</param>
        /// <param name="streamingContext">Serialization context.</param>
        protected ApiAuthenticationFailedException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
