/*
 * Lists the product kinds, numbered 0 to 7. Each EnumMember attribute gives the lowercase text
 * form of its member.
 */
namespace RENMETIX.RestAPI.Channels
{
    using System.Runtime.Serialization;

    public enum C3ProductKind
    {
        /// <summary>
        /// Default is 0, so a field that is never set reads as this kind.
        /// </summary>
        [EnumMember(Value = "default")]
        Default = 0,
        [EnumMember(Value = "arealvis")]
        ArealVis = 1,
        [EnumMember(Value = "anonymvis")]
        AnonymVis = 2,
        [EnumMember(Value = "countvis")]
        CountVis = 3,
        [EnumMember(Value = "countvis3d")]
        CountVis3D = 4,
        [EnumMember(Value = "facevis")]
        FaceVis = 5,
        [EnumMember(Value = "gatevis")]
        GateVis = 6,
        [EnumMember(Value = "objectvis")]
        ObjectVis = 7
    }
}
