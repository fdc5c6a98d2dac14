namespace TWS_Security
{
    /// <summary>
    ///     Définit une interface pour l'encryptage
    /// </summary>
    public interface ICryptage
    {
        #region Methodes

        string EncrypterChaine(string Chaine);
        string DecrypterChaine(string ChaineCrypte);
        /// <summary>
        /// Unlike DecrypterChaine, intended for input that may or may not already be encrypted.
        /// </summary>
        string DecrypterChaineOuPas(string chaineCrypte);
        #endregion
    }
}
