/*
 * Camera fields read from the server, which DiscoverDescendents passes into a CameraModel; as a
 * struct, each copy is independent.
 */
using SellaRen.Enums;

namespace SellaRen.Models
{
    public struct CameraDetails
    {
        public string Desc;
        public string DeviceID;
        public uint LogicalID;
        public long GlobalNumber;
        public bool IsActive;
        public string Name;
        public bool IsPTZEnabled;
        public string PtzID;
    }
}
