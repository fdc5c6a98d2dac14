using RaldaNo;

namespace TWS_Security
{
    /// <summary>
    ///     Gère les clé d'API.
    /// </summary>
    public interface IApiKeysManager
    {
        /// <summary>
        ///     Crée une clé d'API.
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="scope"></param>
        /// <returns></returns>
        string CreateApi(string serverName, EApiKeyScope scope = EApiKeyScope.USER);
    }
}
