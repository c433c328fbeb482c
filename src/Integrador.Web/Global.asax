<%@ Application Inherits="Integrador.Global" Language="C#" %>
