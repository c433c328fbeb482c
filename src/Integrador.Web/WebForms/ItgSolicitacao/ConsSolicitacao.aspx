<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/Consulta.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.ItgSolicitacao.ConsSolicitacao" %>
<asp:Content ContentPlaceHolderID="ContentFiltros" runat="server">
    <asp:Label ID="lblCodigo" runat="server" Text="Código" AssociatedControlID="txtCodigo" />
    <asp:TextBox ID="txtCodigo" runat="server" Width="60px" />
    <asp:Label ID="lblLayout" runat="server" Text="Layout" AssociatedControlID="ddlLayout" />
    <asp:DropDownList ID="ddlLayout" runat="server" Width="300px" />
    <asp:Label ID="lblDataInicial" runat="server" Text="Data Inicial de" AssociatedControlID="txtDataInicial" />
    <asp:TextBox ID="txtDataInicial" runat="server" Width="90px" />
    <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtDataInicial" Format="dd/MM/yyyy" />
    <asp:Label ID="lblDataFinal" runat="server" Text="até" AssociatedControlID="txtDataFinal" />
    <asp:TextBox ID="txtDataFinal" runat="server" Width="90px" />
    <ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtDataFinal" Format="dd/MM/yyyy" />
    <asp:Label ID="lblSituacao" runat="server" Text="Situação" AssociatedControlID="rbSituacao" />
    <asp:RadioButtonList ID="rbSituacao" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem Value="" Text="Todas" Selected="True" />
        <asp:ListItem Value="1" Text="Enviada" />
        <asp:ListItem Value="2" Text="Processando" />
        <asp:ListItem Value="3" Text="Pronta" />
        <asp:ListItem Value="4" Text="Erro" />
        <asp:ListItem Value="0" Text="Cancelada" />
    </asp:RadioButtonList>
    <dx:ASPxButton ID="btnPesquisar" runat="server" Text="Pesquisar" OnClick="btnPesquisar_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentGrid" runat="server">
    <dx:ASPxGridView ID="grdConsulta" runat="server" KeyFieldName="IDSOLICITACAO" Width="100%"
        OnCustomColumnDisplayText="grdConsulta_CustomColumnDisplayText" OnHtmlDataCellPrepared="grdConsulta_HtmlDataCellPrepared"
        OnCommandButtonInitialize="grdConsulta_CommandButtonInitialize">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="IDSOLICITACAO" Caption="Código" VisibleIndex="0" />
            <dx:GridViewDataTextColumn FieldName="IDLAYOUT" Caption="Layout" VisibleIndex="1" />
            <dx:GridViewDataDateColumn FieldName="DATAINICIAL" Caption="Data Inicial" VisibleIndex="2" />
            <dx:GridViewDataDateColumn FieldName="DATAFINAL" Caption="Data Final" VisibleIndex="3" />
            <dx:GridViewDataTextColumn FieldName="USUARIO" Caption="Usuário" VisibleIndex="4" />
            <dx:GridViewDataDateColumn FieldName="DATAREGISTRO" Caption="Registro" VisibleIndex="5" PropertiesTextEdit-DisplayFormatString="{0:dd/MM/yyyy HH:mm}" />
            <dx:GridViewDataTextColumn FieldName="DESCSITUACAO" Caption="Situação" VisibleIndex="6" />
            <dx:GridViewDataDateColumn FieldName="DATASITUACAO" Caption="Data Situação" VisibleIndex="7" PropertiesTextEdit-DisplayFormatString="{0:dd/MM/yyyy HH:mm}" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxPopupControl ID="popUp" runat="server" ClientInstanceName="popUp" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnAtualizar" runat="server" Text="Atualizar" OnClick="btnAtualizar_Click" />
    <dx:ASPxButton ID="btnDetalhe" runat="server" Text="Detalhe" OnClick="btnDetalhe_Click" />
    <dx:ASPxButton ID="btnCancelar" runat="server" Text="Cancelar Solicitação" OnClick="btnCancelar_Click" OnClientClick="return confirm('Deseja cancelar a solicitação?');" />
</asp:Content>
