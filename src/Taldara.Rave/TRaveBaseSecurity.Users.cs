namespace Taldara.Rave
{
    public abstract partial class TRaveBaseSecurity
    {
        /// <summary>True when APassword is the password of AUserName, as each security controller checks it.</summary>
        public abstract bool IsValidUser(string AUserName, string APassword);
    }
}
