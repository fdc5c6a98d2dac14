using System.Runtime.Serialization;

namespace RaldaNo
{
    /// <summary>
    ///     Définit le type d'installation
    /// </summary>
    [DataContract]
    public enum EInstallType
    {
        /// <summary>
        /// Member names are the serialized values, so renaming any member breaks existing
        /// contracts.
        /// </summary>
        [EnumMember]
        CLASSIC,

        [EnumMember]
        CLOUD,

        [EnumMember]
        ALL
    }
}
