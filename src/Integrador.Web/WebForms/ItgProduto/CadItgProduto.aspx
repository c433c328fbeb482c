<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/Cadastro.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.ItgProduto.CadItgProduto" %>
<asp:Content ContentPlaceHolderID="ContentCampos" runat="server">
    <dx:ASPxPageControl ID="ASPxPageControl1" runat="server" ActiveTabIndex="0">
        <TabPages>
            <dx:TabPage Text="Dados Gerais">
                <ContentCollection>
                    <dx:ContentControl ID="ContentControl1" runat="server">
                        <table>
                            <tr><td><asp:Label ID="lblCodigo" runat="server" Text="Código" /></td><td><utils:TextBoxUtils ID="txtCodigo" runat="server" CampoBD="IDPRODUTO" ReadOnly="true" Width="80px" /></td></tr>
                            <tr><td><asp:Label ID="lblIdIntegracao" runat="server" Text="Id Integração" /></td><td><utils:TextBoxUtils ID="txtIdIntegracao" runat="server" CampoBD="IDINTEGRACAO" NomeCampo="Id Integração" Required="true" Width="80px" /></td></tr>
                            <tr><td><asp:Label ID="lblIdIntegracao0" runat="server" Text="Id Integração App" /></td><td><utils:TextBoxUtils ID="txtIdIntegracaoApp" runat="server" CampoBD="IDINTEGRACAOAPP" NomeCampo="Id Integração App" Width="80px" /></td></tr>
                            <tr><td><asp:Label ID="Label3" runat="server" Text="Descrição" /></td><td><utils:TextBoxUtils ID="txtDescricao" runat="server" CampoBD="DESCRICAO" NomeCampo="Descrição" Required="true" MaxLength="100" Width="300px" /></td></tr>
                            <tr><td><asp:Label ID="Label1" runat="server" Text="Situação" /></td><td><utils:RadioButtonListUtils ID="rbSituacao" runat="server" CampoBD="SITUACAO" NomeCampo="Situação" Required="true" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="1" Text="Ativo" /><asp:ListItem Value="0" Text="Inativo" />
            </utils:RadioButtonListUtils></td></tr>
                        </table>
                    </dx:ContentControl>
                </ContentCollection>
            </dx:TabPage>
            <dx:TabPage Text="Contabilidade">
                <ContentCollection>
                    <dx:ContentControl ID="ContentControl2" runat="server">
                        <table>
                            <tr><td><asp:Label ID="Label2" runat="server" Text="Histórico" /></td><td><utils:TextBoxUtils ID="txtCodHistorico" runat="server" CampoBD="CODHISTORICO" NomeCampo="Histórico" Width="80px" /></td></tr>
                        </table>
                    </dx:ContentControl>
                </ContentCollection>
            </dx:TabPage>
        </TabPages>
    </dx:ASPxPageControl>
    <dx:ASPxPopupControl ID="popUp" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnSalvarNovo" runat="server" Text="Salvar e Novo" OnClick="btnSalvarNovo_Click" />
    <dx:ASPxButton ID="btnSalvarFechar" runat="server" Text="Salvar e Fechar" OnClick="btnSalvarFechar_Click" />
    <dx:ASPxButton ID="btnHistorico" runat="server" Text="Histórico" OnClick="btnHistorico_Click" />
    <dx:ASPxButton ID="btnFechar" runat="server" Text="Fechar" OnClick="btnFechar_Click" />
</asp:Content>
