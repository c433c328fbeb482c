<%@ Page Language="C#" AutoEventWireup="true" Inherits="Integrador.Default" %>
<%@ Register Src="~/Library/UserControls/UCMenuDevExpress.ascx" TagPrefix="uc1" TagName="UCMenuDevExpress" %>
<%@ Import Namespace="System.Data" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Integrador</title>
    <link href="Library/Styles/Integrador.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="topo">
            <asp:Label ID="lblInfLogin" runat="server" CssClass="infLogin" />
            <span class="infEmpresa">Empresa: <%: Session["NomeEmpresa_Logado"] %></span>
            <asp:ImageButton ID="btnMensagem" runat="server" AlternateText="Mensagens" ToolTip="Caixa de Entrada" OnClick="btnMensagem_Click" />
        </div>
        <uc1:UCMenuDevExpress ID="UCMenuDevExpress1" runat="server" />
        <div class="modulos">
            <utils:HoverImageButton ID="btnModuloControleAcesso" runat="server" AlternateText="Controle de Acesso" ToolTip="Módulo Controle de Acesso" OnClick="btnModuloControleAcesso_Click" />
            <utils:HoverImageButton ID="btnModuloConfig" runat="server" AlternateText="Configurações" ToolTip="Módulo Configurações" OnClick="btnModuloConfig_Click" />
            <utils:HoverImageButton ID="btnModuloPdv" runat="server" AlternateText="PDV" ToolTip="Módulo PDV" OnClick="btnModuloPdv_Click" />
            <utils:HoverImageButton ID="btnModuloCCT" runat="server" AlternateText="CCT" ToolTip="Módulo CCT" OnClick="btnModuloEscolar_Click" />
        </div>
        <div class="mensagens">
            <% DataTable mensagens = Session["Mensagem_Usuario"] as DataTable;
               if (mensagens != null && mensagens.Rows.Count > 0) { %>
            <h3>Mensagens</h3>
            <ul>
                <% foreach (DataRow m in mensagens.Rows) { %>
                <li><b><%: m["ASSUNTO"] %></b> (<%: ((DateTime)m["DATAENVIO"]).ToString("dd/MM/yyyy HH:mm") %>): <%: m["TEXTO"] %></li>
                <% } %>
            </ul>
            <% } %>
        </div>
        <div class="rodape">
            <asp:ImageButton ID="btnPribevio" runat="server" AlternateText="Integrador" Enabled="false" />
        </div>
        <dx:ASPxPopupControl ID="popUp" runat="server" />
        <asp:Button ID="btnGeraPostBack" runat="server" Style="display: none" OnClick="btnGeraPostBack_Click" />
    </form>
</body>
</html>
