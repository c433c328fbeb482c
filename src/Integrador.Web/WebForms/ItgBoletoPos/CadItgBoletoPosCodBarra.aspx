<%@ Page Language="C#" MasterPageFile="~/Library/MasterPages/Cadastro.Master" AutoEventWireup="true" Inherits="Integrador.WebForms.ItgBoletoPos.CadItgBoletoPosCodBarra" %>
<asp:Content ContentPlaceHolderID="ContentCampos" runat="server">
    <utils:TextBoxUtils ID="txtIdUsuarioLanc" runat="server" CampoBD="IDUSUARIOLANC" Visible="false" />
    <utils:TextBoxUtils ID="txtIdCedente" runat="server" CampoBD="IDCEDENTE" Visible="false" />
    <utils:TextBoxUtils ID="txtNumeroDoc" runat="server" CampoBD="NUMERODOC" Visible="false" />
    <table>
        <tr><td><asp:Label ID="lblCodigo" runat="server" Text="Código" /></td><td><utils:TextBoxUtils ID="txtCodigo" runat="server" CampoBD="IDBOLETO" ReadOnly="true" Width="80px" /></td></tr>
        <tr><td><asp:Label ID="lblIdOperador" runat="server" Text="Operador" /></td><td><utils:DropDownListUtils ID="ddlIdOperador" runat="server" CampoBD="IDOPERADOR" NomeCampo="Operador" Required="true" Width="300px" />
            <ajaxToolkit:ListSearchExtender ID="ddlIdOperador_ListSearchExtender" runat="server" TargetControlID="ddlIdOperador" /></td></tr>
        <tr><td><asp:Label ID="Label3" runat="server" Text="Local Conf." /></td><td><utils:DropDownListUtils ID="ddlIdLocalConf" runat="server" CampoBD="IDLOCALCONF" NomeCampo="Local Conf." Required="true" Width="300px" />
            <ajaxToolkit:ListSearchExtender ID="ddlIdLocalConf_ListSearchExtender" runat="server" TargetControlID="ddlIdLocalConf" /></td></tr>
        <tr><td><asp:Label ID="Label1" runat="server" Text="Terminal" /></td><td><utils:TextBoxUtils ID="txtTerminal" runat="server" AutoPostBack="true" OnTextChanged="txtTerminal_TextChanged" Width="80px" /></td></tr>
        <tr><td><asp:Label ID="lblIdPromotor" runat="server" Text="Promotor" /></td><td><utils:DropDownListUtils ID="ddlIdPromotor" runat="server" CampoBD="IDPROMOTOR" NomeCampo="Promotor" Required="true" Width="300px" />
            <ajaxToolkit:ListSearchExtender ID="ddlIdPromotor_ListSearchExtender" runat="server" TargetControlID="ddlIdPromotor" /></td></tr>
        <tr><td><asp:Label ID="lblNossoNum0" runat="server" Text="Código de Barras" /></td><td><utils:TextBoxUtils ID="txtCodBarras" runat="server" AutoPostBack="true" OnTextChanged="txtCodBarras_TextChanged" MaxLength="44" Width="360px" /></td></tr>
        <tr><td><asp:Label ID="lblNossoNum" runat="server" Text="Nosso Número" /></td><td><utils:TextBoxUtils ID="txtNossoNumero" runat="server" CampoBD="NOSSONUMERO" NomeCampo="Nosso Número" Required="true" MaxLength="20" /></td></tr>
        <tr><td><asp:Label ID="lblValorDoc" runat="server" Text="Valor Doc." /></td><td><utils:TextBoxUtils ID="txtValorDoc" runat="server" CampoBD="VALOR" NomeCampo="Valor Doc." Required="true" Width="100px" /></td></tr>
        <tr><td><asp:Label ID="lblValConf" runat="server" Text="Valor Conferido" /></td><td><utils:TextBoxUtils ID="txtValorConf" runat="server" CampoBD="VALORCONF" NomeCampo="Valor Conferido" Required="true" Width="100px" /></td></tr>
        <tr><td></td><td><asp:CheckBox ID="chkConfDif" runat="server" Text="Estou ciente da diferença entre os valores" /></td></tr>
        <tr><td><asp:Label ID="lblDataDoc" runat="server" Text="Vencimento" /></td><td><utils:TextBoxUtils ID="txtDataDoc" runat="server" CampoBD="DATADOC" NomeCampo="Vencimento" Width="100px" /></td></tr>
        <tr><td><asp:Label ID="lblDataDoc0" runat="server" Text="Número Sangria" /></td><td><utils:TextBoxUtils ID="txtNumSangria" runat="server" CampoBD="NUMSANGRIA" NomeCampo="Número Sangria" MaxLength="20" /></td></tr>
        <tr><td><asp:Label ID="lblSituacao" runat="server" Text="Situação" /></td><td><utils:RadioButtonListUtils ID="rbSituacao" runat="server" CampoBD="SITUACAO" NomeCampo="Situação" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="1" Text="Lançado" /><asp:ListItem Value="2" Text="Baixado" /><asp:ListItem Value="0" Text="Cancelado" />
        </utils:RadioButtonListUtils></td></tr>
    </table>
    <dx:ASPxPopupControl ID="popUp" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <dx:ASPxButton ID="btnSalvarNovo" runat="server" Text="Salvar e Novo" OnClick="btnSalvarNovo_Click" />
    <dx:ASPxButton ID="btnSalvarFechar" runat="server" Text="Salvar e Fechar" OnClick="btnSalvarFechar_Click" />
    <dx:ASPxButton ID="btnHistorico" runat="server" Text="Histórico" OnClick="btnHistorico_Click" />
    <dx:ASPxButton ID="btnFechar" runat="server" Text="Fechar" OnClick="btnFechar_Click" />
</asp:Content>
