using System;
using RaldaNo;

namespace DorsaLix
{
    /// <summary>
    ///     Définit une Clé d'API.
    /// </summary>
    public class CApiKey
    {
        #region methodes

        /// <summary>
        ///     Lève une exception si un message d'erreur est présent.
        /// </summary>
        public void ThrowIfError()
        {
            if (!string.IsNullOrWhiteSpace(ErrorMessage))
            {
                // Callers rely on this to stop processing a key that failed to load or validate,
                // instead of checking IsValid themselves.
                throw new CTwsException(ErrorMessage);
            }
        }

        #endregion


        #region Accesseurs

        /// <summary>
        ///     Obtient ou définit le guid.
        /// </summary>
        public string Guid { get; set; }



        /// <summary>
        ///     Obtient ou définit la date de création.
        /// </summary>
        public DateTime CreatedAt { get; set; }



        /// <summary>
        ///     Obtient ou définit le nom du créateur.
        /// </summary>
        public string CreatedBy { get; set; }



        /// <summary>
        ///     Obtient ou définit la clé crypté.
        /// </summary>
        public string Key { get; set; }



        /// <summary>
        ///     Obtient ou définit le Guid de la société
        /// </summary>
        public string CompanyGuid { get; set; }



        /// <summary>
        ///     Obtient ou définit le Guid de l'utilisateur d'administration.
        /// </summary>
        public string AdminUserGuid { get; set; }



        /// <summary>
        ///     Obtient la validité de l'objet
        /// </summary>
        public bool IsValid { get => string.IsNullOrWhiteSpace(this.ErrorMessage); set { } }



        /// <summary>
        ///     Obtient ou définit la message d'erreur.
        /// </summary>
        public string ErrorMessage { get; set; }



        /// <summary>
        ///     Obtient ou définit le nom de serveur
        /// </summary>
        public string ServerName { get; set; }



        /// <summary>
        ///     Obtient ou définit le type de la clé API.
        /// </summary>
        public EApiKeyType Type { get; set; }



        /// <summary>
        ///     Obtient ou définit la portée de la clé API.
        /// </summary>
        public EApiKeyScope Scope { get; set; }



        /// <summary>
        ///     Obtient ou définit la référence temporelle.
        /// </summary>
        public DateTime TimeReference { get; set; }

        #endregion
    }
}
