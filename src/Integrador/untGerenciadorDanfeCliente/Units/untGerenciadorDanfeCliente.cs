/*
 * Keeps static state for TfrmGerenciadorDanfeCliente: the form reference, plus a TNFe and a
 * TRetConsSitNFe value that code in the same assembly can read and replace.
 */
using untClasseEnviNFe;
using untClasseRetConsSitNFe;
using untClasseConfig;
using untRotinas;
using untConnect;
using Elrevia.Vcl;
using untClasseConsSitNFe;
using untClasseProcNFe;
using untClasseBase;
using untClasseRetConsReciNFe;

namespace untGerenciadorDanfeCliente.Units
{
    /// <summary>
    /// Unit untGerenciadorDanfeCliente
    /// </summary>
    public sealed class untGerenciadorDanfeCliente
    {
        public static TfrmGerenciadorDanfeCliente frmGerenciadorDanfeCliente;

        /// <summary>
        /// Internal and static, so this assembly shares one value; it stays null until assigned.
        /// </summary>
        internal static TNFe NFe;

        internal static TRetConsSitNFe RetornoConsulta;
    }
}
