<%@ Control Language="C#" AutoEventWireup="true" Inherits="Integrador.Library.UserControls.UCCronometroSessao" %>
<span class="cronometro">Sessão: <span id="<%= ClientID %>_tempo"></span></span>
<script type="text/javascript">
    (function () {
        var fim = new Date().getTime() + <%= Session.Timeout %> * 60000, el = document.getElementById('<%= ClientID %>_tempo');
        function passo() {
            var s = Math.max(0, Math.floor((fim - new Date().getTime()) / 1000));
            el.innerHTML = Math.floor(s / 60) + ':' + ('0' + s % 60).slice(-2);
            if (s > 0) setTimeout(passo, 1000);
        }
        passo();
    })();
</script>
