/*
 * Wraps ASP.NET session state, keyed by the names of the Sessoes enum. AddSession first removes
 * every Sessoes key except the target and a fixed set of login, search, menu and message keys. It
 * then checks that the value has the type that key requires, and only then stores it. GetSession
 * reads a key by name. If reading session state throws, it clears the session and redirects to the
 * expired-session page.
 */
using ControleAcesso.Classes.Menu;
using Utils.Classes;
using System;
using System.Collections;
using System.Web.UI;

namespace Integrador.Classes
{
    public static class SessionsRep
    {
        /// <summary>
        /// Keys are removed before the type check runs, so a call that throws on a wrong type has
        /// already dropped the other transient keys.
        /// </summary>
        public static void AddSession(Page pagina, Sessoes sessao, object valor)
        {
            //Verifica se Existem outras sessões, e as finaliza
            foreach (string sess in Enum.GetNames(typeof(Sessoes)))
            {
                // Only the names listed here survive. Any other Sessoes member, for example one
                // added later, is removed whenever a different key is stored.
                if (sess != sessao.ToString() &&
                    sess != "IdUsuario_Logado" &&
                    sess != "NomeUsuario_Logado" &&
                    sess != "LoginUsuario_Logado" &&
                    sess != "IdEmpresa_Logado" &&
                    sess != "NomeEmpresa_Logado" &&
                    sess != "DataHora_Logon" &&
                    sess != "Dados_Pesquisa" &&
                    sess != "Filtros_Pesquisa" &&
                    sess != "Menu" &&
                    sess != "NumDias_Expiracao" &&
                    sess != "AlteraSenha_Login" &&
                    sess != "Sigla_Modulo" &&
                    sess != "Mensagem_Usuario")
                    pagina.Session.Remove(sess);
            }

            // Every check uses "is", so a null valor fails every case and throws. Subclasses of
            // the expected type pass.
            switch (sessao)
            {
                #region Testa a validacao dos tipos de dados das sessões
                case Sessoes.IdUsuario_Logado:
                case Sessoes.IdEmpresa_Logado:
                // These keys need a boxed int; a long or decimal with the same number is rejected.
                case Sessoes.NumDias_Expiracao:
                    if (!(valor is int))
                    {
                        throw new Exception("Quando a sessão utilizada for " + sessao.ToString() +
                            ", o tipo do objeto a ser passado deve ser obrigatóriamente int32.");
                    }
                    break;
                case Sessoes.NomeUsuario_Logado:
                case Sessoes.LoginUsuario_Logado:
                case Sessoes.NomeEmpresa_Logado:
                // AlteraSenha_Login is checked as a string, not a bool, so callers must pass its
                // text form.
                case Sessoes.AlteraSenha_Login:
                case Sessoes.Sigla_Modulo:
                    if (!(valor is String))
                    {
                        throw new Exception("Quando a sessão utilizada for " + sessao.ToString() +
                            ", o tipo do objeto a ser passado deve ser obrigatóriamente String.");
                    }
                    break;
                case Sessoes.DataHora_Logon:
                    if (!(valor is DateTime))
                    {
                        throw new Exception("Quando a sessão utilizada for " + sessao.ToString() +
                            ", o tipo do objeto a ser passado deve ser obrigatóriamente DateTime.");
                    }
                    break;
                case Sessoes.Dados_Pesquisa:
                    if (!(valor is System.Data.DataTable))
                    {
                        throw new Exception("Quando a sessão utilizada for " + sessao.ToString() +
                            ", o tipo do objeto a ser passado deve ser obrigatóriamente DataTable.");
                    }
                    break;
                case Sessoes.Filtros_Pesquisa:
                    if (!(valor is String[]))
                    {
                        throw new Exception("Quando a sessão utilizada for " + sessao.ToString() +
                            ", o tipo do objeto a ser passado deve ser obrigatóriamente String[].");
                    }
                    break;
                case Sessoes.Menu:
                    if (!(valor is ControleAcesso.Classes.Menu.DsMENU.CarregaMenuDataTable))
                    {
                        throw new Exception("Quando a sessão utilizada for " + sessao.ToString() +
                            ", o tipo do objeto a ser passado deve ser obrigatóriamente dsMenu.CarregaMenuDataTable.");
                    }
                    break;
                case Sessoes.Mensagem_Usuario:
                    if (!(valor is Configuracoes.Classes.Mensagem.DsMENSAGEM.MENSAGEMDataTable))
                    {
                        throw new Exception("Quando a sessão utilizada for " + sessao.ToString() +
                            ", o tipo do objeto a ser passado deve ser obrigatóriamente DsMENSAGEM.MENSAGEMDataTable.");
                    }
                    break;
                // A Sessoes member with no case above can never be stored; it needs a case here
                // first.
                default: throw new Exception("Sessão " + sessao.ToString() + " não implementada.");
                    #endregion
            }

            // Both branches end with valor stored under the enum name, overwriting any earlier
            // value.
            if (pagina.Session[sessao.ToString()] == null)
                pagina.Session.Add(sessao.ToString(), valor);
            else
                pagina.Session[sessao.ToString()] = valor;
        }

        /// <summary>
        /// Returns null when the key was never stored. Callers that call ToString on the result
        /// need the key to be present.
        /// </summary>
        public static object GetSession(Page pagina, Sessoes sessao)
        {
            try
            {
                // A missing key gives null, not an exception. The catch is reached only when
                // accessing Session itself fails.
                return pagina.Session[sessao.ToString()];
            }
            catch
            {
                // The session is cleared before the redirect, so no stale login keys remain when
                // the user comes back.
                pagina.Session.Clear(); // limpa as sessions

                // redireciona para página de aviso.
                pagina.Response.Redirect(Utilitarios.RedirecionarOutroModulo("/ControleAcesso/WebForms/PopUp/SessaoExpirada.aspx",
                                                                              AcoesPagina.Consultando, (Hashtable)null));

                return null;
            }
        }

    }
}
