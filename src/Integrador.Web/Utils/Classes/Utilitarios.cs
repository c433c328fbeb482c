using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utils.Controls;

namespace Utils.Classes
{
    /// <summary>Page helpers of the module's framework: messages, links between pages, page state and the
    /// copying of a record to and from the page's bound controls.</summary>
    public static partial class Utilitarios
    {
        public const string ParametroAcao = "Acao";

        #region Mensagens
        /// <summary>Shows a message box in the browser once the page (or its update panel) is rendered.</summary>
        public static void Alerta(Control controle, string mensagem)
        {
            string script = "alert(" + HttpUtility.JavaScriptStringEncode(mensagem ?? string.Empty, true) + ");";
            Page page = controle as Page ?? controle.Page;
            if (ScriptManager.GetCurrent(page) != null)
                ScriptManager.RegisterStartupScript(controle, controle.GetType(), "Alerta" + controle.ClientID, script, true);
            else
                page.ClientScript.RegisterStartupScript(page.GetType(), "Alerta" + controle.ClientID, script, true);
        }

        /// <summary>The message of an error and of the errors that caused it.</summary>
        public static string MensagemErro(Exception erro)
        {
            var texto = new StringBuilder(erro.Message);
            for (Exception e = erro.InnerException; e != null; e = e.InnerException)
                texto.Append(" - ").Append(e.Message);
            return texto.ToString();
        }
        #endregion

        #region Redirecionamento
        /// <summary>The address of a page of this module with the action and the extra query values.</summary>
        public static string Redirecionar(string pagina, AcoesPagina acao) => Redirecionar(pagina, acao, (Hashtable)null);

        public static string Redirecionar(string pagina, AcoesPagina acao, string parametro, object valor) =>
            Redirecionar(pagina, acao, new Hashtable { { parametro, valor } });

        public static string Redirecionar(string pagina, AcoesPagina acao, Hashtable parametros)
        {
            string app = HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/');
            string url = pagina.StartsWith("~") ? VirtualPathUtility.ToAbsolute(pagina)
                : app.Length > 0 && pagina.StartsWith(app + "/", StringComparison.OrdinalIgnoreCase) ? pagina
                : app + "/" + pagina.TrimStart('/');
            return Endereco(url, acao, parametros);
        }

        /// <summary>The address of a page of another module of the system (a path from the site's root).</summary>
        public static string RedirecionarOutroModulo(string pagina, AcoesPagina acao, Hashtable parametros) => Endereco(pagina, acao, parametros);

        static string Endereco(string pagina, AcoesPagina acao, Hashtable parametros)
        {
            var url = new StringBuilder(pagina).Append('?').Append(ParametroAcao).Append('=').Append((int)acao);
            if (parametros != null)
                foreach (DictionaryEntry p in parametros)
                    url.Append('&').Append(HttpUtility.UrlEncode(p.Key.ToString())).Append('=').Append(HttpUtility.UrlEncode(Convert.ToString(p.Value)));
            return url.ToString();
        }

        /// <summary>The action the page was asked for; Nenhum when the address names none.</summary>
        public static AcoesPagina GetAcao()
        {
            int acao;
            return int.TryParse(HttpContext.Current.Request.QueryString[ParametroAcao], out acao) ? (AcoesPagina)acao : AcoesPagina.Nenhum;
        }
        #endregion

        #region Estado da pagina
        public static void AddSession<T>(Page pagina, string chave, T valor) => pagina.Session[chave] = valor;

        /// <summary>The session's value under the key; default(T) when it is missing, unless it is required.</summary>
        public static T GetSession<T>(Page pagina, string chave, bool obrigatorio = false)
        {
            object valor = pagina.Session[chave];
            if (valor == null && obrigatorio) throw new Exception("Sessão " + chave + " não encontrada.");
            return valor == null ? default(T) : (T)valor;
        }

        public static void AddViewState(StateBag viewState, string chave, object valor) => viewState[chave] = valor;

        /// <summary>The view state's value under the key, else the given default (an error when it is required).</summary>
        public static object GetViewState(StateBag viewState, string chave, bool obrigatorio, object padrao = null)
        {
            object valor = viewState[chave];
            if (valor == null && obrigatorio) throw new Exception("Valor " + chave + " não encontrado.");
            return valor ?? padrao;
        }
        #endregion

        #region Controles
        /// <summary>Enter in the text box clicks the button.</summary>
        public static void AddEnterActionTextBox(WebControl caixa, Control botao)
        {
            caixa.Attributes["onkeydown"] = "if(event.keyCode==13){document.getElementById('" + botao.ClientID + "').click();return false;}";
        }

        /// <summary>The rows of a table as list items (value and text columns), after an empty item (none chosen).</summary>
        public static ListItem[] MontaListaDropDown(DataTable tabela, string campoValor, string campoTexto) =>
            new[] { new ListItem("", "") }.Concat(tabela.Rows.Cast<DataRow>().Select(r => new ListItem(Convert.ToString(r[campoTexto]), Convert.ToString(r[campoValor])))).ToArray();

        /// <summary>The page's controls bound to a column (TextBoxUtils, DropDownListUtils, RadioButtonListUtils).</summary>
        static IEnumerable<Control> Vinculados(Control raiz)
        {
            foreach (Control c in raiz.Controls)
            {
                if (c is ICampoBD) yield return c;
                foreach (Control d in Vinculados(c)) yield return d;
            }
        }

        /// <summary>Empties the bound controls and opens them for a new record.</summary>
        public static void PreparaInclusao(Page pagina)
        {
            foreach (ICampoBD c in Vinculados(pagina)) { c.Valor = string.Empty; ((WebControl)c).Enabled = true; }
        }

        /// <summary>Shows the record in the bound controls, open for change.</summary>
        public static void PreparaAlteracao(Page pagina, DataRow linha) => Preenche(pagina, linha, true);

        /// <summary>Shows the record in the bound controls, read only.</summary>
        public static void PreparaVisualizacao(Page pagina, DataRow linha) => Preenche(pagina, linha, false);

        static void Preenche(Page pagina, DataRow linha, bool habilitado)
        {
            foreach (ICampoBD c in Vinculados(pagina))
            {
                if (!string.IsNullOrEmpty(c.CampoBD) && linha.Table.Columns.Contains(c.CampoBD))
                    c.Valor = linha.IsNull(c.CampoBD) ? string.Empty
                        : linha[c.CampoBD] is DateTime d ? d.ToString(d.TimeOfDay == TimeSpan.Zero ? "dd/MM/yyyy" : "dd/MM/yyyy HH:mm:ss")
                        : Convert.ToString(linha[c.CampoBD]);
                ((WebControl)c).Enabled = habilitado;
            }
        }

        /// <summary>Checks that every required visible control holds a value; returns the message naming those that
        /// do not (empty when all do).</summary>
        public static string ValidaPreenchimento(Page pagina) => ValidaPreenchimento(pagina, null);

        /// <summary>Checks the required controls and copies each bound control's value into the row's column
        /// (empty is null). Returns the message of what is missing or wrong, empty when the row was filled.</summary>
        public static string ValidaPreenchimento(Page pagina, DataRow linha)
        {
            var msg = new StringBuilder();
            foreach (ICampoBD c in Vinculados(pagina))
            {
                var controle = (WebControl)c;
                string valor = (c.Valor ?? string.Empty).Trim();
                if (c.Required && controle.Visible && valor.Length == 0)
                {
                    msg.AppendLine("O campo " + (string.IsNullOrEmpty(c.NomeCampo) ? controle.ID : c.NomeCampo) + " é obrigatório.");
                    continue;
                }
                if (linha == null || string.IsNullOrEmpty(c.CampoBD) || !linha.Table.Columns.Contains(c.CampoBD)) continue;
                DataColumn coluna = linha.Table.Columns[c.CampoBD];
                if (coluna.ReadOnly || coluna.AutoIncrement) continue;
                try
                {
                    linha[coluna] = valor.Length == 0 ? DBNull.Value : Convert.ChangeType(valor, coluna.DataType, new System.Globalization.CultureInfo("pt-BR"));
                }
                catch (FormatException)
                {
                    msg.AppendLine("O campo " + (string.IsNullOrEmpty(c.NomeCampo) ? controle.ID : c.NomeCampo) + " tem um valor inválido.");
                }
            }
            return msg.ToString();
        }
        #endregion
    }
}
