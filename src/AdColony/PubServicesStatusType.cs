using UnityEngine;

namespace AdColony
{
    /// <summary>
    /// Status types.
    /// </summary>
    public enum PubServicesStatusType
    {
        /// <summary>
        /// A problem with the AdColony client occurred.
        /// </summary>
        Unknown,

        /// <summary>
        /// The AdColony service is unavailable.
        /// </summary>
        Unavailable,

        /// <summary>
        /// A network connection is being made to AdColony.
        /// </summary>
        Connecting,

        /// <summary>
        /// The AdColony service is available.
        /// </summary>
        Available,

        /// <summary>
        /// The AdColony service is available, but the person is invisible to others.
        /// </summary>
        Invisible,

        /// <summary>
        /// The AdColony service is temporarily unavailable.
        /// </summary>
        Maintenance,

        /// <summary>
        /// Updates have been temporarily disabled.
        /// </summary>
        Disabled,

        /// <summary>
        /// The user has been permanently banned from the service.
        /// </summary>
        Banned
    };
}
