using UnityEngine;

namespace AdColony
{
    /// <summary>
    /// User marital status.
    /// </summary>
    public enum AdMetadataMaritalStatusType
    {
        /// <summary>
        /// Unknown is 0, so an unset value reads as Unknown.
        /// </summary>
        Unknown,
        Single,
        Married
    }
}
