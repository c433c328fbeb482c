<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/PopUp.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.PopUp.PopUpDetalheSolicitacaoDet5" %>
<asp:Content ContentPlaceHolderID="ContentGrid" runat="server">
    <dx:ASPxGridView ID="grdConsulta" runat="server" KeyFieldName="SEQLINHA" Width="100%">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="SEQLINHA" Caption="Linha" VisibleIndex="0" />
            <dx:GridViewDataTextColumn FieldName="SEQRETORNO" Caption="Retorno" VisibleIndex="1" />
            <dx:GridViewDataTextColumn FieldName="IDBOLETOPOS" Caption="Boleto POS" VisibleIndex="2" />
            <dx:GridViewDataTextColumn FieldName="LINHA" Caption="Conteúdo" VisibleIndex="3" />
        </Columns>
    </dx:ASPxGridView>
    <asp:Label ID="lblTituloDescErro" runat="server" Text="Erro no processamento:" Font-Bold="true" Visible="false" />
    <asp:Label ID="lblDescErro" runat="server" Visible="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnVoltar" runat="server" Text="Voltar" OnClick="btnVoltar_Click" />
</asp:Content>
