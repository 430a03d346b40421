/*
 * Declares four exception types, each deriving directly from Exception with the same three
 * constructors: parameterless, message-only and serialization, all forwarding to the base class.
 * None adds fields or behavior, so callers can tell the failures apart only by catching the
 * specific type.
 */
using System;
using System.Runtime.Serialization;

namespace ZalreTec {
    public class AdultSessionNeededException : Exception {
        /// <summary>
        /// With no arguments, the base Exception supplies its own default message.
        /// </summary>
        public AdultSessionNeededException() {
        }

        public AdultSessionNeededException(string message) : base(message) {
        }

        /// <summary>
        /// Used when deserializing: all state is restored by the base, since the subclass holds
        /// none.
        /// </summary>
        protected AdultSessionNeededException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    public class ItemNotListedException : Exception {
        public ItemNotListedException() {
        }

        public ItemNotListedException(string message) : base(message) {
        }

        protected ItemNotListedException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    public class ItemNotAccessibleForSiteException : Exception {
        public ItemNotAccessibleForSiteException() {
        }

        public ItemNotAccessibleForSiteException(string message) : base(message) {
        }

        protected ItemNotAccessibleForSiteException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }

    /// <summary>
    /// Raised when a request fails because of the proxy settings rather than the site.
    /// </summary>
    public class InvalidProxyException : Exception {
        public InvalidProxyException() {
        }

        public InvalidProxyException(string message) : base(message) {
        }

        /// <summary>
        /// Keeps the same serialization pattern as the other three types.
        /// </summary>
        protected InvalidProxyException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
