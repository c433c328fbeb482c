<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/PopUp.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.MensagemUsuario.ConsMensagemUsuario" %>
<asp:Content ContentPlaceHolderID="ContentGrid" runat="server">
    <dx:ASPxGridView ID="grdConsulta" runat="server" KeyFieldName="IDMENSAGEM" Width="100%">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="ASSUNTO" Caption="Assunto" VisibleIndex="0" />
            <dx:GridViewDataDateColumn FieldName="DATAENVIO" Caption="Data" VisibleIndex="1" PropertiesTextEdit-DisplayFormatString="{0:dd/MM/yyyy HH:mm}" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxPopupControl ID="popUp" runat="server" ClientInstanceName="popUp" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnVisualizar" runat="server" Text="Abrir Mensagem" OnClick="btnVisualizar_Click" />
</asp:Content>
