<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/PopUp.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.PopUp.PopUpDetalheSolicitacao" %>
<asp:Content ContentPlaceHolderID="ContentGrid" runat="server">
    <dx:ASPxGridView ID="grdConsulta" runat="server" KeyFieldName="NUMEROLINHA" Width="100%">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="NUMEROLINHA" Caption="Linha" VisibleIndex="0" />
            <dx:GridViewDataTextColumn FieldName="IDCAIXA" Caption="Caixa" VisibleIndex="1" />
            <dx:GridViewDataTextColumn FieldName="IDPRODUTO" Caption="Produto" VisibleIndex="2" />
            <dx:GridViewDataTextColumn FieldName="DATA" Caption="Data" VisibleIndex="3" />
            <dx:GridViewDataTextColumn FieldName="DOCUMENTO" Caption="Documento" VisibleIndex="4" />
            <dx:GridViewDataTextColumn FieldName="CODHISTORICO" Caption="Histórico" VisibleIndex="5" />
            <dx:GridViewDataTextColumn FieldName="VALOR" Caption="Valor" VisibleIndex="6" PropertiesTextEdit-DisplayFormatString="{0:N2}" />
            <dx:GridViewDataTextColumn FieldName="TIPO" Caption="Tipo" VisibleIndex="7" />
            <dx:GridViewDataTextColumn FieldName="LINHA" Caption="Linha" VisibleIndex="8" />
        </Columns>
    </dx:ASPxGridView>
    <asp:Label ID="lblTituloDescErro" runat="server" Text="Erro no processamento:" Font-Bold="true" Visible="false" />
    <asp:Label ID="lblDescErro" runat="server" Visible="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnBaixar" runat="server" Text="Baixar Arquivo" OnClick="btnBaixar_Click" />
    <dx:ASPxButton ID="btnVoltar" runat="server" Text="Voltar" OnClick="btnVoltar_Click" />
</asp:Content>
