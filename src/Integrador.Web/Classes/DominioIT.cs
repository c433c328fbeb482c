/*
 * Builds dropdown item lists from the enums declared here. GetDominio asks BuscaConteudoDominio
 * which enum type a Dominios selector stands for. It then reads that type's values and turns each
 * into a ListItem whose Value is the number and whose Text is the member name with underscores
 * turned into spaces.
 */
using System;
using System.Web.UI.WebControls;

namespace Integrador.Classes
{
    public static class DominioIT
    {
        /// <summary>
        /// Each member is mapped by BuscaConteudoDominio to the enum type of the same name.
        /// </summary>
        public enum Dominios
        {
            DomTipoLayoutSolicitacao = 0,
            DomTipoLayoutSolicitacao_Liberado = 1
        }
        public enum DomTipoLayoutSolicitacao
        {
            EmBranco = 0,
            Lançamentos_Financeiros_Globus_Modelo_2 = 1,
            Exportacao_Collector_Transnet = 2,
            Arquivo_Remessa_CNAB400_Bradesco = 3,
            Arquivo_Remessa_CNAB400_Sicoob = 4,
            Arquivo_Retorno_POS_CNAB400_Itau = 5,
            Arquivo_Remessa_CNAB400_Itau = 6
        }
        /// <summary>
        /// Same members and numbers as DomTipoLayoutSolicitacao except value 2, so a list built
        /// from it has no Exportacao_Collector_Transnet item.
        /// </summary>
        public enum DomTipoLayoutSolicitacao_Liberado
        {
            EmBranco = 0,
            Lançamentos_Financeiros_Globus_Modelo_2 = 1,
            Arquivo_Remessa_CNAB400_Bradesco = 3,
            Arquivo_Remessa_CNAB400_Sicoob = 4,
            Arquivo_Retorno_POS_CNAB400_Itau = 5,
            Arquivo_Remessa_CNAB400_Itau = 6
        }

        public static ListItem[] GetDominio(Dominios dominio)
        {
            Type enumBase = BuscaConteudoDominio(dominio);
            // The cast to int[] works because these enums have int as their underlying type.
            int[] valores = (int[])Enum.GetValues(enumBase);

            ListItem[] result = new ListItem[valores.Length];

            for (int i = 0; i < valores.Length; i++)
            {
                ListItem li = new ListItem();
                li.Value = valores[i].ToString();
                li.Text = Enum.GetName(enumBase, valores[i]).Replace('_', ' ');

                // "EmBranco" has no underscore, so it still matches after the Replace. It becomes
                // an item with empty text and value, which the list shows as a blank choice.
                if (li.Text == "EmBranco")
                {
                    li.Text = "";
                    li.Value = "";
                }

                result.SetValue(li, i);
            }

            return result;
        }
        public static Type BuscaConteudoDominio(Dominios dominio)
        {
            switch (dominio)
            {
                case Dominios.DomTipoLayoutSolicitacao: return typeof(DomTipoLayoutSolicitacao);
                case Dominios.DomTipoLayoutSolicitacao_Liberado: return typeof(DomTipoLayoutSolicitacao_Liberado);

                default: return typeof(DominioIT);//Caso o Dominio não exista;
            }
        }
    }
}
