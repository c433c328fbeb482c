<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/PopUp.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.PopUp.PopUpVisualizaMensagem" %>
<asp:Content ContentPlaceHolderID="ContentGrid" runat="server">
    <p><b>Assunto:</b> <asp:Label ID="lblAssunto" runat="server" /></p>
    <p><b>Data:</b> <asp:Label ID="lblData" runat="server" /></p>
    <p><asp:Label ID="lblTexto" runat="server" /></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnVoltar" runat="server" Text="Voltar" OnClick="btnVoltar_Click" />
</asp:Content>
