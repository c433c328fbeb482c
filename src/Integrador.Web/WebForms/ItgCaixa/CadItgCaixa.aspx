<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/Cadastro.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.ItgCaixa.CadItgCaixa" %>
<asp:Content ContentPlaceHolderID="ContentCampos" runat="server">
    <table>
        <tr><td>Código</td><td><utils:TextBoxUtils ID="txtCodigo" runat="server" CampoBD="IDCAIXA" ReadOnly="true" Width="80px" /></td></tr>
        <tr><td>Id Integração</td><td><utils:TextBoxUtils ID="txtIdIntegracao" runat="server" CampoBD="IDINTEGRACAO" NomeCampo="Id Integração" Required="true" Width="80px" /></td></tr>
        <tr><td>Descrição</td><td><utils:TextBoxUtils ID="txtDescricao" runat="server" CampoBD="DESCRICAO" NomeCampo="Descrição" Required="true" MaxLength="100" Width="300px" /></td></tr>
        <tr><td>Empresa</td><td><utils:TextBoxUtils ID="txtCodEmpresa" runat="server" CampoBD="CODEMPRESA" NomeCampo="Empresa" Width="80px" /></td></tr>
        <tr><td>Filial</td><td><utils:TextBoxUtils ID="txtCodFilial" runat="server" CampoBD="CODFILIAL" NomeCampo="Filial" Width="80px" /></td></tr>
        <tr><td>Banco</td><td><utils:TextBoxUtils ID="txtCodBanco" runat="server" CampoBD="CODBANCO" NomeCampo="Banco" Width="80px" /></td></tr>
        <tr><td>Agência</td><td><utils:TextBoxUtils ID="txtCodAgencia" runat="server" CampoBD="CODAGENCIA" NomeCampo="Agência" MaxLength="20" /></td></tr>
        <tr><td>Conta</td><td><utils:TextBoxUtils ID="txtCodConta" runat="server" CampoBD="CODCONTA" NomeCampo="Conta" MaxLength="20" /></td></tr>
        <tr><td>Centro de Custo</td><td><utils:TextBoxUtils ID="txtCodCentroCusto" runat="server" CampoBD="CODCENTROCUSTO" NomeCampo="Centro de Custo" MaxLength="20" /></td></tr>
        <tr><td>Tipo de Integração</td><td>
            <utils:RadioButtonListUtils ID="rbTipoIntegracao" runat="server" CampoBD="TIPOINTEGRACAO" NomeCampo="Tipo de Integração" Required="true" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="0" Text="Caixa" /><asp:ListItem Value="1" Text="Provider" />
            </utils:RadioButtonListUtils></td></tr>
        <tr><td>Situação</td><td>
            <utils:RadioButtonListUtils ID="rbSituacao" runat="server" CampoBD="SITUACAO" NomeCampo="Situação" Required="true" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="1" Text="Ativo" /><asp:ListItem Value="0" Text="Inativo" />
            </utils:RadioButtonListUtils></td></tr>
    </table>
    <dx:ASPxPopupControl ID="popUp" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnSalvarNovo" runat="server" Text="Salvar e Novo" OnClick="btnSalvarNovo_Click" />
    <dx:ASPxButton ID="btnSalvarFechar" runat="server" Text="Salvar e Fechar" OnClick="btnSalvarFechar_Click" />
    <dx:ASPxButton ID="btnHistorico" runat="server" Text="Histórico" OnClick="btnHistorico_Click" />
    <dx:ASPxButton ID="btnFechar" runat="server" Text="Fechar" OnClick="btnFechar_Click" />
</asp:Content>
