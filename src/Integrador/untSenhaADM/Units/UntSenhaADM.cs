/*
 * Holds the TfrmSenhaADM form reference and two static flags, SenhaADMValida and SenhaMaster,
 * which both start false.
 */
using Elrevia.Vcl;

using untClasseConfig;

namespace untSenhaADM.Units
{
    /// <summary>
    /// Unit untSenhaADM
    /// </summary>
    public sealed class untSenhaADM
    {
        public static TfrmSenhaADM frmSenhaADM;

        public static bool SenhaADMValida = false;
        public static bool SenhaMaster = false;
    }
}
