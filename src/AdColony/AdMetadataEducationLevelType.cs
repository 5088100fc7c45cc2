/*
 * Lists user education levels, with Unknown first and the rest running from GradeSchool up to
 * GraduateDegree.
 */
using UnityEngine;

namespace AdColony
{
    /// <summary>
    /// Education level.
    /// </summary>
    public enum AdMetadataEducationLevelType
    {
        Unknown,
        GradeSchool,
        SomeHighSchool,
        HighSchool,
        SomeCollege,
        AssociateDegree,
        BachelorDegree,
        GraduateDegree
    }
}
