namespace Taldara.Rave
{
    /// <summary>The settings TRaveDBAuth's properties hold.</summary>
    public partial class TRaveDBAuth
    {
        protected internal string FDatasource;
        protected internal string FOptions;
        protected internal string FPassword;
        protected internal string FUsername;
        /// <summary>The shared class reference TRaveDBAuthClass assigns.</summary>
        public static TRaveDBAuthClass xl;
    }
}
