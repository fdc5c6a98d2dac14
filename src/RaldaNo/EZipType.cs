using System.Runtime.Serialization;

namespace RaldaNo
{
    /// <summary>
    ///     Définit le type de compression
    /// </summary>
    [DataContract]
    public enum EZipType
    {
        /// <summary>
        /// Values are fixed explicitly so persisted or transmitted numbers keep their meaning if
        /// members are reordered.
        /// </summary>
        [EnumMember]
        ZIP = 0,

        [EnumMember]
        GZIP = 1
    }
}
