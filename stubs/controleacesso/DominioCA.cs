// Stands in for the access-control module's domains (not in the repository): the functions of module "IT" whose
// changes the audit history lists.
namespace ControleAcesso.Classes.DominioCA
{
    public enum DomFuncionalidadeModuloIT
    {
        ItgCaixa = 1,
        ItgLocalConferencia = 2,
        Operadores = 3,
        Produtos = 4,
        Promotores = 5,
        Boletos = 6,
        ITG_CAD_CAIXA_COLETA = 7
    }
}
