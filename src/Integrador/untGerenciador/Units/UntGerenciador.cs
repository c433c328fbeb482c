/*
 * Holds one static reference to a TfrmGerenciador form, so all code that uses this class reads the
 * same instance.
 */
using Elrevia.Vcl;
using untClasseConfig;
using untGerenciadorDanfeCliente;
using untGerenciadorEnviar;
using untGerenciadorInutilizar;
using untGerenciadorGeral;
using untGerenciadorContabilidade;
using untConsts;
using untEnviaContingencia;
using untNFeStatusServico;
using untVars;
using untRotinas;
using untConfigurador;

namespace untGerenciador.Units
{
    /// <summary>
    /// Unit untGerenciador
    /// </summary>
    public sealed class untGerenciador
    {
        /// <summary>
        /// Not set here, so it stays null until other code assigns a form to it.
        /// </summary>
        public static TfrmGerenciador frmGerenciador;
    }
}
