// Stands in for the access-control module's typed DataSet of menu rights (not in the repository).
using System;
using System.Data;

namespace ControleAcesso.Classes.Menu
{
    public class DsMENU : DataSet
    {
        /// <summary>The user's menu entries of every module with the rights on each.</summary>
        public class CarregaMenuDataTable : DataTable
        {
            public CarregaMenuDataTable() : base("CarregaMenu")
            {
                Columns.Add("IDMENU", typeof(decimal));
                Columns.Add("IDMENUPAI", typeof(decimal));
                Columns.Add("SIGLAMODULO", typeof(string));
                Columns.Add("DESCRICAO", typeof(string));
                Columns.Add("URL", typeof(string));
                Columns.Add("ORDEM", typeof(decimal));
                Columns.Add("INCLUIR", typeof(decimal));
                Columns.Add("ALTERAR", typeof(decimal));
                Columns.Add("EXCLUIR", typeof(decimal));
                Columns.Add("VISUALIZAR", typeof(decimal));
            }
        }
    }
}
