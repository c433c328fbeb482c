/*
 * Holds one shared static reference to a TfrmGerenciadorContabilidade form, which stays null until
 * other code assigns it.
 */
using Elrevia.Vcl;
using untContabilidade;
using untClasseConfig;
using untContabilidadeCanc;
using untRotinas;

namespace untGerenciadorContabilidade.Units
{
    /// <summary>
    /// Unit untGerenciadorContabilidade
    /// </summary>
    public sealed class untGerenciadorContabilidade
    {
        public static TfrmGerenciadorContabilidade frmGerenciadorContabilidade;
    }
}
