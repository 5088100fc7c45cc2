using System;
using UnityEngine;

namespace AdColony
{
    /// <summary>
    /// Sets a user's notification preferences. Used by OnNotification.
    /// </summary>
    [Flags]
    public enum PubServicesNotificationType
    {
        /// <summary>
        /// Do not show any notifications.
        /// </summary>
        None = 0x0,

        /// <summary>
        /// Show toast notifications.
        /// </summary>
        Toast = 0x1, //1 << 0

        /// <summary>
        /// Show modal notifications.
        /// </summary>
        Modal = 0x2, //1 << 1
    }
}
