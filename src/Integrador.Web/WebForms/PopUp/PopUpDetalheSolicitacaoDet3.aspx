<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/PopUp.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.PopUp.PopUpDetalheSolicitacaoDet3" %>
<asp:Content ContentPlaceHolderID="ContentGrid" runat="server">
    <dx:ASPxGridView ID="grdConsulta" runat="server" KeyFieldName="SEQLINHA" Width="100%">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="SEQLINHA" Caption="Linha" VisibleIndex="0" />
            <dx:GridViewDataTextColumn FieldName="NOSSONUMERO" Caption="Nosso Número" VisibleIndex="1" />
            <dx:GridViewDataTextColumn FieldName="NUMERODOC" Caption="Número Doc." VisibleIndex="2" />
            <dx:GridViewDataTextColumn FieldName="DATAEMISSAO" Caption="Emissão" VisibleIndex="3" />
            <dx:GridViewDataTextColumn FieldName="DATAVENCIMENTO" Caption="Vencimento" VisibleIndex="4" />
            <dx:GridViewDataTextColumn FieldName="VALOR" Caption="Valor" VisibleIndex="5" PropertiesTextEdit-DisplayFormatString="{0:N2}" />
            <dx:GridViewDataTextColumn FieldName="NOMEPROVIDER" Caption="Sacado" VisibleIndex="6" />
            <dx:GridViewDataTextColumn FieldName="CPFCNPJ" Caption="CPF/CNPJ" VisibleIndex="7" />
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
