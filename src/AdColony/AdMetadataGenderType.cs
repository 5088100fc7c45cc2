using UnityEngine;

namespace AdColony
{
    /// <summary>
    /// User gender.
    /// </summary>
    public enum AdMetadataGenderType
    {
        /// <summary>
        /// Unknown is 0, so an unset value reads as Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
