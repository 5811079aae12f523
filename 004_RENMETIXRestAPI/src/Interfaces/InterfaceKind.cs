/*
 * Interface kinds with lowercase text forms; numbering starts at 1, so Milestone is 2.
 */
using System.Runtime.Serialization;

namespace RENMETIX.RestAPI.Interfaces
{
    public enum InterfaceKind
    {
        [EnumMember(Value = "default")]
        Default = 1,
        [EnumMember(Value = "milestone")]
        Milestone,
    }
}
