<%@ Page Language="C#" AutoEventWireup="true" Inherits="Integrador.WebForms.Relatorio.VisualizaRelatorio" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Relatório</title>
    <link href="~/Library/Styles/Integrador.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
        <dx:ASPxDocumentViewer ID="DV" runat="server" Width="100%" />
    </form>
</body>
</html>
