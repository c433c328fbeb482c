/*
 * Implements a maintenance variant of the boleto search. It uses the same dropdown loading,
 * operator preselection and today's launch start date, but it never restores saved filters. The
 * search always sends situação "1" and leaves the document-date filters as null. Results are kept
 * in base.DadosPesquisa and rebound on every postback by Bind. Bind also enables btnBaixar only
 * when the user may alter and at least one row exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Utils.Classes;
using Utils.Controls;
using Integrador.Classes.ItgBoletoPos;
using Integrador.Classes.ItgOperador;
using DevExpress.Web;
using Integrador.Classes.ItgLocalConf;
using Integrador.Classes.ItgPromotor;
using Integrador.Library.MasterPages;

namespace Integrador.WebForms.ItgBoletoPos
{
    public partial class ManItgBoletoPos : ConsultaBase
    {
        /// <summary>
        /// Becomes the grid's KeyFieldName on each bind.
        /// </summary>
        public const string KeyField = "IDBOLETO";

        protected void Page_Load(Object sender, EventArgs e)
        {
            ((Cadastro)this.Master).Titulo = "Manutenção de Boletos de POS";

            Utilitarios.AddEnterActionTextBox(txtNossoNum, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtNumDoc, btnPesquisar);
                       
            Utilitarios.AddEnterActionTextBox(txtDataLancIni, btnPesquisar);
            Utilitarios.AddEnterActionTextBox(txtDataLancFim, btnPesquisar);
            
            if (this.IsPostBack)
            {
                // Postbacks rebind the stored result instead of querying again, so paging and
                // focus keep working on the rows already shown.
                this.Bind();
            }
            else
            {
                Seguranca.ControlaAcesso(this.Page, (DataTable)Classes.SessionsRep.GetSession(this.Page, Classes.Sessoes.Menu));

                // Bind re-evaluates this after every search and postback, adding the requirement
                // of a non-empty result.
                btnBaixar.Enabled = base.PermiteAlterar;

                //Carrega os dropdown                 
                CarregaLocalConf(null);
                CarregaOperador(null);
                CarregaPromotor(null);


                // sempre inicializa a data como sendo a data atual no campo data.
                txtDataLancIni.Text = DateTime.Today.ToString("dd/MM/yyyy");

                // An empty typed table keeps Bind's source non-null. No other page action is
                // handled here, so saved filters are not restored.
                if (base.DadosPesquisa == null || Utilitarios.GetAcao() == AcoesPagina.Nenhuma)
                {
                    base.DadosPesquisa = new Integrador.Classes.ItgBoletoPos.DsITGBOLETOPOS.ITGBOLETOPOSDataTable();
                }

                ScriptManager.GetCurrent(this.Page).SetFocus(ddlIdOperador);
            
            }
        }
                
        protected void btnPesquisar_Click(object sender, System.EventArgs e)
        {
            // Unlike the search page, this does not reset the grid's page or focused row before
            // searching.
            Consultar();
        }
                       

        //Metodos de uso local da classe        

        private void Consultar()
        {
            try
            {
                Integrador.Classes.ItgBoletoPos.ITGBOLETOPOS cls = new Integrador.Classes.ItgBoletoPos.ITGBOLETOPOS();

                // Situação is fixed to "1" instead of a radio list, and the two document-date
                // arguments are null. Failures leave DadosPesquisa unchanged and are shown as an
                // alert.
                this.DadosPesquisa = (DataTable)(cls.GetItgBoleto(null, txtNossoNum.Text, txtNumDoc.Text, ddlIdLocalConf.SelectedValue, ddlPromotor.SelectedValue, ddlIdOperador.SelectedValue, "1", txtDataLancIni.Text, txtDataLancFim.Text, chkValDivergente.Checked ? "1" : "0", null, null));

                this.Bind();

            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtNossoNum, Utilitarios.MensagemErro(ex));
            }
        }

        private void Bind()
        {
            try
            {
                grdConsulta.KeyFieldName = KeyField;
                grdConsulta.DataSource = base.DadosPesquisa;
                grdConsulta.DataBind();

                // Needs the alter permission and at least one row, so an empty result disables the
                // button.
                btnBaixar.Enabled = ((base.PermiteAlterar) && (base.DadosPesquisa != null) && (base.DadosPesquisa.Rows.Count > 0));

            }
            catch (Exception ex)
            {
                Utilitarios.Alerta(txtNossoNum, Utilitarios.MensagemErro(ex));
            }
        }
                
        //Carrega o DropDown Operador
        private void CarregaOperador(string situacao)
        {
            try
            {
                //Limpa os itens existentes 
                ddlIdOperador.Items.Clear();

                Integrador.Classes.ItgOperador.ITGOPERADOR clsOperador = new Integrador.Classes.ItgOperador.ITGOPERADOR();
                ddlIdOperador.Items.AddRange(clsOperador.GetListaItgOperador(situacao));

                Integrador.Classes.ItgOperador.DsITGOPERADOR.ITGOPERADORDataTable dtOperador = new Classes.ItgOperador.DsITGOPERADOR.ITGOPERADORDataTable();

                //Verifica se o usuario logado tem vinculo a um Operador, selecionando esse operador na tela
                dtOperador = clsOperador.GetItgOperador(null, null, null, base.IdUsuarioLogado.ToString(), null, "1"); 

                if (dtOperador.Rows.Count > 0)
                {
                    // Preselects and locks the first operator linked to the logged user. The value
                    // must be among the items just loaded for the selection to succeed.
                    ddlIdOperador.SelectedValue = dtOperador[0].IDOPERADOR.ToString();
                    ddlIdOperador.Enabled = false;
                    ScriptManager.GetCurrent(this.Page).SetFocus(ddlPromotor);                
                }
                else
                {
                    ddlIdOperador.Enabled = true;
                    ScriptManager.GetCurrent(this.Page).SetFocus(ddlIdOperador);                
                }


               
            }
            catch (Exception ex)
            {
                // Rethrows with the message only, so a load failure escapes Page_Load.
                throw new Exception(ex.Message);
            }
        }

        //Carrega o DropDown Promotor
        private void CarregaPromotor(string situacao)
        {
            try
            {
                //Limpa os itens existentes 
                ddlPromotor.Items.Clear();

                Integrador.Classes.ItgPromotor.ITGPROMOTOR clsPromotor = new Integrador.Classes.ItgPromotor.ITGPROMOTOR();
                ddlPromotor.Items.AddRange(clsPromotor.GetListaItgPromotor(situacao));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //Carrega o DropDown Local de Conferencia
        private void CarregaLocalConf(string situacao)
        {
            try
            {
                //Limpa os itens existentes 
                ddlIdLocalConf.Items.Clear();

                Integrador.Classes.ItgLocalConf.ITGLOCALCONF clsLocalConf = new Integrador.Classes.ItgLocalConf.ITGLOCALCONF();
                ddlIdLocalConf.Items.AddRange(clsLocalConf.GetListaItgLocalConf(situacao));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


    }
}
