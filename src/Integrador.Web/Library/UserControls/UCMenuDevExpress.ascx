<%@ Control Language="C#" AutoEventWireup="true" Inherits="Integrador.Library.UserControls.UCMenuDevExpress" %>
<dx:ASPxMenu ID="ASPxMenu1" runat="server" CssClass="menu" OnItemClick="ASPxMenu1_ItemClick" />
