/*
 * Sets up the page's ASPxPopupControl to open at page load with a given pixel size, header, close
 * button, vertical alignment and content address, and shows that address inside the pop-up.
 */
using DevExpress.Web;
using System.Web.UI.WebControls;

namespace Lib
{
    /// <summary>Opens a page in the page's pop-up window.</summary>
    public static class PopUpModalDX
    {
        public static void CriarPopupModal(ASPxPopupControl popup, int altura, int largura, bool modal, bool botaoFechar,
            PopupVerticalAlign alinhamento, string titulo, string url)
        {
            popup.Height = Unit.Pixel(altura);
            popup.Width = Unit.Pixel(largura);
            popup.Modal = modal;
            popup.ShowCloseButton = botaoFechar;
            popup.PopupVerticalAlign = alinhamento;
            popup.HeaderText = titulo;
            popup.ContentUrl = url;
            popup.ShowOnPageLoad = true;
        }
    }
}
