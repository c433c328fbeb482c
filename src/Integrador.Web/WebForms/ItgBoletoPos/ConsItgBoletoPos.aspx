<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/Consulta.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.ItgBoletoPos.ConsItgBoletoPos" %>
<asp:Content ContentPlaceHolderID="ContentFiltros" runat="server">
    <table>
        <tr>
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
        <tr>
            <td><asp:Label ID="Label3" runat="server" Text="Data Lanc. de" /></td>
            <td><utils:TextBoxUtils ID="txtDataLancIni" runat="server" Width="90px" />
                <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtDataLancIni" Format="dd/MM/yyyy" />
                <asp:Label ID="Label6" runat="server" Text="até" />
                <utils:TextBoxUtils ID="txtDataLancFim" runat="server" Width="90px" />
                <ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtDataLancFim" Format="dd/MM/yyyy" /></td>
            <td><asp:Label ID="Label7" runat="server" Text="Data Doc. de" /></td>
            <td><utils:TextBoxUtils ID="txtDataDocIni" runat="server" Width="90px" />
                <ajaxToolkit:CalendarExtender ID="txtDataDocIni_CalendarExtender" runat="server" TargetControlID="txtDataDocIni" Format="dd/MM/yyyy" />
                <asp:Label ID="Label8" runat="server" Text="até" />
                <utils:TextBoxUtils ID="txtDataDocFim" runat="server" Width="90px" />
                <ajaxToolkit:CalendarExtender ID="txtDataDocFim_CalendarExtender" runat="server" TargetControlID="txtDataDocFim" Format="dd/MM/yyyy" /></td>
            <td><asp:Label ID="lblSituacao" runat="server" Text="Situação" /></td>
            <td><asp:RadioButtonList ID="rbSituacao" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem Value="" Text="Todos" Selected="True" />
                    <asp:ListItem Value="1" Text="Lançado" />
                    <asp:ListItem Value="2" Text="Baixado" />
                    <asp:ListItem Value="0" Text="Cancelado" />
                </asp:RadioButtonList></td>
        </tr>
    </table>
    <asp:CheckBox ID="chkValDivergente" runat="server" Text="Somente valores divergentes" />
    <dx:ASPxButton ID="btnPesquisar" runat="server" Text="Pesquisar" OnClick="btnPesquisar_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentGrid" runat="server">
    <dx:ASPxGridView ID="grdConsulta" runat="server" KeyFieldName="IDBOLETO" Width="100%">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="IDBOLETO" Caption="Código" VisibleIndex="0" />
            <dx:GridViewDataTextColumn FieldName="NOSSONUMERO" Caption="Nosso Número" VisibleIndex="1" />
            <dx:GridViewDataTextColumn FieldName="NUMERODOC" Caption="Número Doc." VisibleIndex="2" />
            <dx:GridViewDataTextColumn FieldName="LOCALCONF" Caption="Local Conf." VisibleIndex="3" />
            <dx:GridViewDataTextColumn FieldName="NOMEOPERADOR" Caption="Operador" VisibleIndex="4" />
            <dx:GridViewDataTextColumn FieldName="NOMEPROMOTOR" Caption="Promotor" VisibleIndex="5" />
            <dx:GridViewDataDateColumn FieldName="DATADOC" Caption="Data Doc." VisibleIndex="6" />
            <dx:GridViewDataDateColumn FieldName="DATALANC" Caption="Data Lanc." VisibleIndex="7" PropertiesTextEdit-DisplayFormatString="{0:dd/MM/yyyy HH:mm}" />
            <dx:GridViewDataTextColumn FieldName="VALOR" Caption="Valor" VisibleIndex="8" PropertiesTextEdit-DisplayFormatString="{0:N2}" />
            <dx:GridViewDataTextColumn FieldName="VALORCONF" Caption="Valor Conf." VisibleIndex="9" PropertiesTextEdit-DisplayFormatString="{0:N2}" />
            <dx:GridViewDataTextColumn FieldName="VALORDIF" Caption="Diferença" VisibleIndex="10" PropertiesTextEdit-DisplayFormatString="{0:N2}" />
            <dx:GridViewDataTextColumn FieldName="NUMRECIBO" Caption="Recibo" VisibleIndex="11" />
            <dx:GridViewDataTextColumn FieldName="NUMSANGRIA" Caption="Sangria" VisibleIndex="12" />
            <dx:GridViewDataTextColumn FieldName="SITUACAODESC" Caption="Situação" VisibleIndex="13" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxPopupControl ID="popUp" runat="server">
        <ContentCollection>
            <dx:PopupControlContentControl ID="PopupControlContentControl1" runat="server" />
        </ContentCollection>
    </dx:ASPxPopupControl>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnIncluir" runat="server" Text="Incluir" OnClick="btnIncluir_Click" />
    <dx:ASPxButton ID="btnExcluir" runat="server" Text="Cancelar" OnClick="btnExcluir_Click" OnClientClick="return confirm('Deseja cancelar o boleto?');" />
    <dx:ASPxButton ID="btnAlterar" runat="server" Text="Alterar" OnClick="btnAlterar_Click" />
    <dx:ASPxButton ID="btnVisualizar" runat="server" Text="Visualizar" OnClick="btnVisualizar_Click" />
    <dx:ASPxButton ID="btnImprimir" runat="server" Text="Imprimir" OnClick="btnImprimir_Click" />
</asp:Content>
