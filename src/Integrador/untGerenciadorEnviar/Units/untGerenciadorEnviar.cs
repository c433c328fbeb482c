/*
 * Holds static shared state: the TfrmGerenciadorEnviar form reference and one TStringList.
 */
using Elrevia.Vcl;
using untClasseConfig;
using untRotinas;
using untNFeRecepcao;
using untNFeRetRecepcao;
using untVars;

namespace untGerenciadorEnviar.Units
{
    /// <summary>
    /// Unit untGerenciadorEnviar
    /// </summary>
    public sealed class untGerenciadorEnviar
    {
        public static TfrmGerenciadorEnviar frmGerenciadorEnviar;

        /// <summary>
        /// Every caller shares this single list, which stays null until some code creates it.
        /// </summary>
        public static TStringList ListaErros;
    }
}
