using System.Runtime.Serialization;

namespace RaldaNo
{
    /// <summary>
    ///     Sens de la communication d'InstantMessagesEvents
    /// </summary>
    [DataContract]
    public enum ESMSDirectionType
    {
        /// <summary>
        /// Explicit values are part of the contract; stored or serialized numbers depend on them
        /// staying 0 and 1.
        /// </summary>
        [EnumMember]
        OUT = 0,

        [EnumMember]
        IN = 1
    }
}
