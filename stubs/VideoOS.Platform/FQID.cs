// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: item identities and kinds.
using System;

namespace VideoOS.Platform
{
    /// <summary>
    /// Full identity of an item: the server it belongs to, its parent, its own id, its folder type and its kind.
    /// Two FQIDs are equal when server, object id and kind are equal, so they can be used as keys.
    /// </summary>
    public class FQID
    {
        public FQID(Guid serverId, Guid parentId, Guid objectId, FolderType folderType, Guid kind)
        {
            ServerId = serverId;
            ParentId = parentId;
            ObjectId = objectId;
            FolderType = folderType;
            Kind = kind;
        }

        public Guid ServerId { get; set; }

        public Guid ParentId { get; set; }

        public Guid ObjectId { get; set; }

        public FolderType FolderType { get; set; }

        public Guid Kind { get; set; }

        public override bool Equals(object obj)
        {
            return obj is FQID other && other.ServerId == ServerId && other.ObjectId == ObjectId && other.Kind == Kind;
        }

        public override int GetHashCode()
        {
            return ServerId.GetHashCode() ^ ObjectId.GetHashCode() ^ Kind.GetHashCode();
        }
    }

    /// <summary>
    /// Whether an item is a folder, and who made it.
    /// </summary>
    public enum FolderType
    {
        No,
        SystemDefined
    }

    /// <summary>
    /// Kinds of the host's own items.
    /// </summary>
    public static class Kind
    {
        public static readonly Guid Window = new Guid("0f5b3b6a-61c1-4c4e-9f0e-2a3d5c1e7a01");
        public static readonly Guid Screen = new Guid("0f5b3b6a-61c1-4c4e-9f0e-2a3d5c1e7a02");
        public static readonly Guid View = new Guid("0f5b3b6a-61c1-4c4e-9f0e-2a3d5c1e7a03");

        internal static readonly Guid Server = new Guid("0f5b3b6a-61c1-4c4e-9f0e-2a3d5c1e7a04");
        internal static readonly Guid PlaybackController = new Guid("0f5b3b6a-61c1-4c4e-9f0e-2a3d5c1e7a05");
    }
}
