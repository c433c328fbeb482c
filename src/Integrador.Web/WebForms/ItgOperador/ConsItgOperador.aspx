<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/Consulta.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.ItgOperador.ConsItgOperador" %>
<asp:Content ContentPlaceHolderID="ContentFiltros" runat="server">
    <asp:Label ID="lblCodigo" runat="server" Text="Código" AssociatedControlID="txtCodigo" />
    <asp:TextBox ID="txtCodigo" runat="server" Width="60px" />
    <asp:Label ID="lblNome" runat="server" Text="Nome" AssociatedControlID="txtNome" />
    <asp:TextBox ID="txtNome" runat="server" Width="250px" />
    <asp:Label ID="Label1" runat="server" Text="Login" AssociatedControlID="txtLogin" />
    <asp:TextBox ID="txtLogin" runat="server" Width="120px" />
    <asp:Label ID="lblSituacao" runat="server" Text="Situação" AssociatedControlID="rbSituacao" />
    <asp:RadioButtonList ID="rbSituacao" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem Value="" Text="Todos" />
        <asp:ListItem Value="1" Text="Ativo" Selected="True" />
        <asp:ListItem Value="0" Text="Inativo" />
    </asp:RadioButtonList>
    <dx:ASPxButton ID="btnPesquisar" runat="server" Text="Pesquisar" OnClick="btnPesquisar_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentGrid" runat="server">
    <dx:ASPxGridView ID="grdConsulta" runat="server" KeyFieldName="IDOPERADOR" Width="100%">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="IDOPERADOR" Caption="Código" VisibleIndex="0" />
            <dx:GridViewDataTextColumn FieldName="NOMECOMPLETO" Caption="Nome" VisibleIndex="1" />
            <dx:GridViewDataTextColumn FieldName="LOGIN" Caption="Login" VisibleIndex="2" />
            <dx:GridViewDataTextColumn FieldName="CODINTEGRACAO" Caption="Cód. Integração" VisibleIndex="3" />
            <dx:GridViewDataTextColumn FieldName="SITUACAO" Caption="Situação" VisibleIndex="4" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnIncluir" runat="server" Text="Incluir" OnClick="btnIncluir_Click" />
    <dx:ASPxButton ID="btnAlterar" runat="server" Text="Alterar" OnClick="btnAlterar_Click" />
    <dx:ASPxButton ID="btnExcluir" runat="server" Text="Excluir" OnClick="btnExcluir_Click" OnClientClick="return confirm('Deseja excluir o registro?');" />
    <dx:ASPxButton ID="btnVisualizar" runat="server" Text="Visualizar" OnClick="btnVisualizar_Click" />
</asp:Content>
