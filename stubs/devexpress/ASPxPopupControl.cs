// Stands in for DevExpress ASP.NET's ASPxPopupControl (served by no registry): a window inside the page, shown when
// ShowOnPageLoad is set, holding its content controls or the page at ContentUrl in a frame.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public enum PopupVerticalAlign { NotSet, Above, Below, TopSides, Middle, BottomSides, WindowCenter }
    public enum PopupHorizontalAlign { NotSet, LeftSides, Center, RightSides, OutsideLeft, OutsideRight, WindowCenter }

    /// <summary>A container of controls inside a DevExpress control.</summary>
    public class ContentControl : Panel { }

    public class PopupControlContentControl : ContentControl { }

    /// <summary>The content containers of a control (its ContentCollection in the markup); they become the children of
    /// the owner control once it is known.</summary>
    public class ContentCollection : System.Collections.CollectionBase
    {
        Control owner;

        internal Control Owner
        {
            set { owner = value; foreach (Control c in List) if (c.Parent == null) owner.Controls.Add(c); }
        }

        public ContentControl this[int index] => (ContentControl)List[index];
        public int Add(ContentControl content) => List.Add(content);

        protected override void OnInsertComplete(int index, object value)
        {
            if (owner != null) owner.Controls.Add((Control)value);
        }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class ASPxPopupControl : WebControl
    {
        public ASPxPopupControl() : base(HtmlTextWriterTag.Div) { ContentCollection.Owner = this; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ContentCollection ContentCollection { get; } = new ContentCollection();

        public string HeaderText { get => (string)ViewState["HeaderText"]; set => ViewState["HeaderText"] = value; }
        public string ContentUrl { get => (string)ViewState["ContentUrl"]; set => ViewState["ContentUrl"] = value; }
        // Not kept in the view state: closing the window in the browser never reaches the server, so the window shows on
        // the response that opens it (by code or by the markup) and on no later postback unless it is opened again.
        public bool ShowOnPageLoad { get; set; }
        public bool Modal { get => (bool?)ViewState["Modal"] ?? false; set => ViewState["Modal"] = value; }
        public bool ShowCloseButton { get => (bool?)ViewState["ShowCloseButton"] ?? true; set => ViewState["ShowCloseButton"] = value; }
        public PopupVerticalAlign PopupVerticalAlign { get => (PopupVerticalAlign?)ViewState["PVA"] ?? PopupVerticalAlign.NotSet; set => ViewState["PVA"] = value; }
        public PopupHorizontalAlign PopupHorizontalAlign { get => (PopupHorizontalAlign?)ViewState["PHA"] ?? PopupHorizontalAlign.NotSet; set => ViewState["PHA"] = value; }

        /// <summary>The name of the window's object in the browser's script (Show, Hide), e.g. window.parent.popUp.Hide().</summary>
        public string ClientInstanceName { get => (string)ViewState["CIN"]; set => ViewState["CIN"] = value; }

        public void Show() => ShowOnPageLoad = true;
        public void Hide() => ShowOnPageLoad = false;

        protected override void Render(HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(ClientInstanceName))
                writer.Write("<script type=\"text/javascript\">window['" + ClientInstanceName + "']={Hide:function(){var e=document.getElementById('" + ClientID +
                    "');if(e){e.style.display='none';if(e.previousSibling&&e.previousSibling.style)e.previousSibling.style.display='none';}}};</script>");
            if (!ShowOnPageLoad) return;
            if (Modal) writer.Write("<div style=\"position:fixed;left:0;top:0;right:0;bottom:0;background:rgba(0,0,0,.3)\"></div>");
            Style["position"] = "fixed";
            Style["left"] = "50%";
            Style["top"] = "50%";
            Style["transform"] = "translate(-50%,-50%)";
            Style["background"] = "#fff";
            Style["border"] = "1px solid #888";
            base.Render(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"dxpc-header\"><span>");
            writer.WriteEncodedText(HeaderText ?? "");
            writer.Write("</span>");
            if (ShowCloseButton) writer.Write("<a href=\"#\" onclick=\"document.getElementById('" + ClientID + "').style.display='none';return false;\" style=\"float:right\">X</a>");
            writer.Write("</div>");
            if (!string.IsNullOrEmpty(ContentUrl))
                writer.Write("<iframe src=\"" + System.Web.HttpUtility.HtmlAttributeEncode(ResolveClientUrl(ContentUrl)) + "\" style=\"width:100%;height:calc(100% - 24px);border:0\"></iframe>");
            base.RenderContents(writer);
        }
    }
}
