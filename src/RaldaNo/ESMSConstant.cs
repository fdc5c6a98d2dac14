namespace RaldaNo
{
    /// <summary>
    ///     Définit les constantes de SendMessageService
    /// </summary>
    public class ESMSConstant
    {
        #region Champs
        /// <summary>
        /// Fixed GUID used as owner when a message sender cannot be matched; changing it orphans
        /// records already stored with this value.
        /// </summary>
        public const string UNKNOWN_OWNER_GUID = "2D3962F2-ED5A-43E8-A8B9-F04D7B1D1B9B";
        #endregion
    }
}
