using System;
using UnityEngine;

namespace AdColony
{
    /// <summary>
    /// Used by PushNotification.
    /// </summary>
    [Flags]
    public enum PubServicesPushNotificationType
    {
        /// <summary>
        /// Do not show any notifications.
        /// </summary>
        None = 0x0,

        /// <summary>
        /// Show appplication badge.
        /// </summary>
        Badge = 0x1, //1 << 0

        /// <summary>
        /// Play sound.
        /// </summary>
        Sound = 0x2, //1 << 1

        /// <summary>
        /// Show alert.
        /// </summary>
        Alert = 0x4, //1 << 2
    }
}
