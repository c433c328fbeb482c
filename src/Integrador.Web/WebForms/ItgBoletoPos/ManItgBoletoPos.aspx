<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/Cadastro.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.ItgBoletoPos.ManItgBoletoPos" %>
<asp:Content ContentPlaceHolderID="ContentCampos" runat="server">
    <table>
        <tr>
            <td><asp:Label ID="Label3" runat="server" Text="Data Lanc. de" /></td>
            <td><utils:TextBoxUtils ID="txtDataLancIni" runat="server" Width="90px" />
                <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtDataLancIni" Format="dd/MM/yyyy" />
                <asp:Label ID="Label6" runat="server" Text="até" />
                <utils:TextBoxUtils ID="txtDataLancFim" runat="server" Width="90px" />
                <ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtDataLancFim" Format="dd/MM/yyyy" /></td>
            <td><asp:Label ID="lblNossoNum" runat="server" Text="Nosso Número" /></td>
            <td><asp:TextBox ID="txtNossoNum" runat="server" Width="100px" /></td>
            <td><asp:Label ID="lblNumeroDoc" runat="server" Text="Número Doc." /></td>
            <td><asp:TextBox ID="txtNumDoc" runat="server" Width="100px" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblLocalConf" runat="server" Text="Local Conf." /></td>
            <td><asp:DropDownList ID="ddlIdLocalConf" runat="server" Width="200px" />
                <ajaxToolkit:ListSearchExtender ID="ddlIdLocal_ListSearchExtender" runat="server" TargetControlID="ddlIdLocalConf" /></td>
            <td><asp:Label ID="lblOperador" runat="server" Text="Operador" /></td>
            <td><asp:DropDownList ID="ddlIdOperador" runat="server" Width="200px" />
                <ajaxToolkit:ListSearchExtender ID="ddlIdOperador_ListSearchExtender" runat="server" TargetControlID="ddlIdOperador" /></td>
            <td><asp:Label ID="lblPromotor" runat="server" Text="Promotor" /></td>
            <td><asp:DropDownList ID="ddlPromotor" runat="server" Width="200px" />
                <ajaxToolkit:ListSearchExtender ID="ddlPromotor_ListSearchExtender" runat="server" TargetControlID="ddlPromotor" /></td>
        </tr>
    </table>
    <asp:CheckBox ID="chkValDivergente" runat="server" Text="Somente valores divergentes" />
    <dx:ASPxButton ID="btnPesquisar" runat="server" Text="Pesquisar" OnClick="btnPesquisar_Click" />
    <dx:ASPxGridView ID="grdConsulta" runat="server" KeyFieldName="IDBOLETO" Width="100%">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="IDBOLETO" Caption="Código" VisibleIndex="0" />
            <dx:GridViewDataTextColumn FieldName="NOSSONUMERO" Caption="Nosso Número" VisibleIndex="1" />
            <dx:GridViewDataTextColumn FieldName="LOCALCONF" Caption="Local Conf." VisibleIndex="2" />
            <dx:GridViewDataTextColumn FieldName="NOMEOPERADOR" Caption="Operador" VisibleIndex="3" />
            <dx:GridViewDataTextColumn FieldName="NOMEPROMOTOR" Caption="Promotor" VisibleIndex="4" />
            <dx:GridViewDataDateColumn FieldName="DATALANC" Caption="Data Lanc." VisibleIndex="5" PropertiesTextEdit-DisplayFormatString="{0:dd/MM/yyyy HH:mm}" />
            <dx:GridViewDataTextColumn FieldName="VALOR" Caption="Valor" VisibleIndex="6" PropertiesTextEdit-DisplayFormatString="{0:N2}" />
            <dx:GridViewDataTextColumn FieldName="VALORCONF" Caption="Valor Conf." VisibleIndex="7" PropertiesTextEdit-DisplayFormatString="{0:N2}" />
            <dx:GridViewDataTextColumn FieldName="NUMRECIBO" Caption="Recibo" VisibleIndex="8" />
            <dx:GridViewDataTextColumn FieldName="SITUACAODESC" Caption="Situação" VisibleIndex="9" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <%-- The code holds no handler for btnBaixar (README). --%>
    <dx:ASPxButton ID="btnBaixar" runat="server" Text="Baixar" />
</asp:Content>
