/*
 * Milestone authentication kinds, where only Windows, numbered 1, is defined.
 */
using System.Runtime.Serialization;

namespace RENMETIX.RestAPI.Interfaces
{
    public enum MilestoneAuthenticationKind
    {
        [EnumMember(Value = "windows")]
        Windows = 1
    }

}
