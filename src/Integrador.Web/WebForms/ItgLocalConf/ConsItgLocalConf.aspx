<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/Consulta.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.ItgLocalConf.ConsItgLocalConf" %>
<asp:Content ContentPlaceHolderID="ContentFiltros" runat="server">
    <asp:Label ID="lblCodigo" runat="server" Text="Código" AssociatedControlID="txtCodigo" />
    <asp:TextBox ID="txtCodigo" runat="server" Width="60px" />
    <asp:Label ID="lblDescricao" runat="server" Text="Descrição" AssociatedControlID="txtDescricao" />
    <asp:TextBox ID="txtDescricao" runat="server" Width="250px" />
    <asp:Label ID="lblSituacao" runat="server" Text="Situação" AssociatedControlID="rbSituacao" />
    <asp:RadioButtonList ID="rbSituacao" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem Value="" Text="Todos" />
        <asp:ListItem Value="1" Text="Ativo" Selected="True" />
        <asp:ListItem Value="0" Text="Inativo" />
    </asp:RadioButtonList>
    <dx:ASPxButton ID="btnPesquisar" runat="server" Text="Pesquisar" OnClick="btnPesquisar_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentGrid" runat="server">
    <dx:ASPxGridView ID="grdConsulta" runat="server" KeyFieldName="IDLOCALCONF" Width="100%">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="IDLOCALCONF" Caption="Código" VisibleIndex="0" />
            <dx:GridViewDataTextColumn FieldName="DESCRICAO" Caption="Descrição" VisibleIndex="1" />
            <dx:GridViewDataTextColumn FieldName="DATAHORACAD" Caption="Cadastro" VisibleIndex="2" />
            <dx:GridViewDataTextColumn FieldName="SITUACAO" Caption="Situação" VisibleIndex="3" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnIncluir" runat="server" Text="Incluir" OnClick="btnIncluir_Click" />
    <dx:ASPxButton ID="btnAlterar" runat="server" Text="Alterar" OnClick="btnAlterar_Click" />
    <dx:ASPxButton ID="btnExcluir" runat="server" Text="Excluir" OnClick="btnExcluir_Click" OnClientClick="return confirm('Deseja excluir o registro?');" />
    <dx:ASPxButton ID="btnVisualizar" runat="server" Text="Visualizar" OnClick="btnVisualizar_Click" />
</asp:Content>
