using System.Runtime.Serialization;

namespace RaldaNo
{
    /// <summary>
    ///     Définit le type d'une clé d'API
    /// </summary>
    [DataContract]
    public enum EApiKeyType
    {
    }
}
