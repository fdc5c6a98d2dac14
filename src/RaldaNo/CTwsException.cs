using System;

namespace RaldaNo
{
    /// <summary>
    ///     Définit une exception de l'application
    /// </summary>
    public class CTwsException : Exception
    {
        public CTwsException(string message) : base(message)
        {
        }
    }
}
