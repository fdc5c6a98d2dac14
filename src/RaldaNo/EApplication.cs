using System.Runtime.Serialization;

namespace RaldaNo
{
    /// <summary>
    ///     Définit l'application cliente
    /// </summary>
    [DataContract]
    public enum EApplication
    {
        [EnumMember]
        TWS_CALLER
    }
}
