<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/Cadastro.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.ItgSolicitacao.Solicitacao" %>
<asp:Content ContentPlaceHolderID="ContentCampos" runat="server">
    <table>
        <tr><td><asp:Label ID="lblTipoLayout" runat="server" Text="Layout" /></td>
            <td><utils:DropDownListUtils ID="ddlTipoLayout" runat="server" NomeCampo="Layout" Required="true" AutoPostBack="true" OnTextChanged="ddlTipoLayout_TextChanged" Width="350px" /></td></tr>
        <tr><td><asp:Label ID="lbPeriodo" runat="server" Text="Período de" /></td>
            <td><utils:TextBoxUtils ID="txtDataIni" runat="server" NomeCampo="Data Inicial" Required="true" Width="90px" />
                <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtDataIni" Format="dd/MM/yyyy" />
                <asp:Label ID="lbPeriodo2" runat="server" Text="até" />
                <utils:TextBoxUtils ID="txtDataFim" runat="server" NomeCampo="Data Final" Required="true" Width="90px" />
                <ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtDataFim" Format="dd/MM/yyyy" /></td></tr>
        <tr><td><asp:Label ID="lblCaixaColeta" runat="server" Text="Caixa Coleta" Visible="false" /></td>
            <td><utils:DropDownListUtils ID="ddlCaixaColeta" runat="server" NomeCampo="Caixa Coleta" Visible="false" Width="300px" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnEnviar" runat="server" Text="Enviar" OnClick="btnEnviar_Click" />
</asp:Content>
