<%@ Page Language="C#" AutoEventWireup="true" Inherits="Integrador.WebForms.Relatorio.VisualizaRelatorioWeb" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Relatório</title>
    <link href="~/Library/Styles/Integrador.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
        <dx:ASPxFormLayout ID="ASPxFormLayoutCad" runat="server" Width="100%">
            <dx:ASPxWebDocumentViewer ID="DV" runat="server" Width="100%" />
        </dx:ASPxFormLayout>
    </form>
</body>
</html>
