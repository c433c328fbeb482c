/*
 * Keeps static state for TfrmGerenciadorGeral: the form reference, a TNFe and a TRetConsSitNFe
 * value, CCe sequence and text fields, and two status flags.
 */
using Elrevia.Vcl;
using untClasseEnviNFe;
using untClasseRetConsSitNFe;
using untClasseConfig;
using untClasseProcNFe;
using untRotinas;
using untConnect;
using untConsts;
using untClasseBase;
using untClasseConsSitNFe;
using untClasseRetConsReciNFe;
using untClasseRetCancNFe;
using untDanfe;
using untRecepcaoEvento;
using untClasseEnvEvento;
using untClasseProcEvento;
using untClasseRetEnvEvento;

namespace untGerenciadorGeral.Units
{
    /// <summary>
    /// Unit untGerenciadorGeral
    /// </summary>
    public sealed class untGerenciadorGeral
    {
        public static TfrmGerenciadorGeral frmGerenciadorGeral;

        internal static TNFe NFe;

        internal static TRetConsSitNFe RetornoConsulta;

        /// <summary>
        /// Starts at 0, and because it is static it keeps its last value until code resets it.
        /// </summary>
        internal static int UltimaSequenciaCCe = 0;
        internal static string UltimaCorrecaoCCe;

        /// <summary>
        /// These are two independent fields that both start false, so nothing here keeps them from
        /// both being true at once.
        /// </summary>
        internal static bool NFeCancelada = false;
        internal static bool NFeDenegada  = false;
    }
}
