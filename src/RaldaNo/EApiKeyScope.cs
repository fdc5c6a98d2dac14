using System.Runtime.Serialization;

namespace RaldaNo
{
    /// <summary>
    ///     Définit la portée d'une clé d'API
    /// </summary>
    [DataContract]
    public enum EApiKeyScope
    {
        [EnumMember]
        USER
    }
}
