<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/Cadastro.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.ItgCaixaColeta.CadItgCaixaColeta" %>
<asp:Content ContentPlaceHolderID="ContentCampos" runat="server">
    <table>
        <tr><td><asp:Label ID="lblCodigo" runat="server" Text="Código" /></td><td><utils:TextBoxUtils ID="txtCodigo" runat="server" CampoBD="IDCAIXACOL" ReadOnly="true" Width="80px" /></td></tr>
        <tr><td><asp:Label ID="lblEmpresa" runat="server" Text="Empresa" /></td><td><utils:TextBoxUtils ID="txtIdEmpresa" runat="server" CampoBD="IDEMPRESA" NomeCampo="Empresa" Required="true" Width="80px" /></td></tr>
        <tr><td><asp:Label ID="lblDepartamento" runat="server" Text="Departamento" /></td><td><utils:TextBoxUtils ID="txtIdDepartamento" runat="server" CampoBD="IDDEPARTAMENTO" NomeCampo="Departamento" Required="true" Width="80px" /></td></tr>
        <tr><td><asp:Label ID="lblCaixa" runat="server" Text="Caixa" /></td><td><utils:TextBoxUtils ID="txtCaixa" runat="server" CampoBD="IDCAIXA" NomeCampo="Caixa" Required="true" Width="80px" /></td></tr>
        <tr><td><asp:Label ID="Label3" runat="server" Text="Descrição" /></td><td><utils:TextBoxUtils ID="txtDescricao" runat="server" CampoBD="DESCRICAO" NomeCampo="Descrição" Required="true" MaxLength="100" Width="300px" /></td></tr>
        <tr><td><asp:Label ID="Label1" runat="server" Text="Situação" /></td><td><utils:RadioButtonListUtils ID="rbSituacao" runat="server" CampoBD="SITUACAO" NomeCampo="Situação" Required="true" RepeatDirection="Horizontal" RepeatLayout="Flow">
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
