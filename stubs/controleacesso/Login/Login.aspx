<%@ Page Language="C#" AutoEventWireup="true" Inherits="ControleAcesso.Login.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Controle de Acesso - Login</title></head>
<body>
    <form id="form1" runat="server">
        <h2>Controle de Acesso</h2>
        <p><asp:Label runat="server" AssociatedControlID="txtLogin" Text="Usuário" /><br /><asp:TextBox ID="txtLogin" runat="server" /></p>
        <p><asp:Label runat="server" AssociatedControlID="txtSenha" Text="Senha" /><br /><asp:TextBox ID="txtSenha" runat="server" TextMode="Password" /></p>
        <p><asp:Button ID="btnEntrar" runat="server" Text="Entrar" OnClick="btnEntrar_Click" /></p>
        <p><asp:Label ID="lblMensagem" runat="server" ForeColor="DarkRed" /></p>
    </form>
</body>
</html>
