using System;
using RaldaNo;

namespace TWS_Security
{
    /// <summary>
    ///     Crée les clés d'API cryptées.
    /// </summary>
    public class CApiKeysManager : IApiKeysManager
    {
        #region Champs

        private readonly ICryptage _cryptage;

        #endregion


        #region Constructeurs

        /// <summary>
        ///     Initialise le gestionnaire avec le cryptage des clés.
        /// </summary>
        public CApiKeysManager(ICryptage cryptage)
        {
            _cryptage = cryptage;
        }

        #endregion


        #region Methodes

        public string CreateApi(string serverName, EApiKeyScope scope = EApiKeyScope.USER)
        {
            return _cryptage.EncrypterChaine(string.Join(";", Guid.NewGuid(), serverName, scope, DateTime.UtcNow.ToString("O")));
        }

        #endregion
    }
}
