/*
 * Holds static state for TfrmGerenciadorInutilizar: the form reference and a CNPJ string that all
 * callers share.
 */
using Elrevia.Vcl;
using untClasseConfig;
using untClasseProcNFe;
using untRotinas;
using untClasseEnviNFe;
using untClasseBase;
using untClasseConsSitNFe;
using untClasseRetConsSitNFe;
using untNFeInutilizacao;
using untClasseCertificadoDigital;
using untVars;
using untConsts;

namespace untGerenciadorInutilizar.Units
{
    /// <summary>
    /// Unit untGerenciadorInutilizar
    /// </summary>
    public sealed class untGerenciadorInutilizar
    {
        /// <summary>
        /// Set to null explicitly, which is also the default for a static reference field, so
        /// callers can test it against null.
        /// </summary>
        public static TfrmGerenciadorInutilizar frmGerenciadorInutilizar = null;

        /// <summary>
        /// Stays null until assigned, and all code sees one value.
        /// </summary>
        public static string CNPJ;
    }
}
