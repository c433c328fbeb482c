// Stands in for DevExpress ASP.NET's ASPxPageControl and ASPxFormLayout (served by no registry): the page control
// shows its tab pages' captions and the content of the active one (a caption's click posts back to show its page);
// the form layout renders its controls in a panel.
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class TabPage
    {
        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ContentCollection ContentCollection { get; } = new ContentCollection();
    }

    public class TabPageCollection : System.Collections.CollectionBase
    {
        readonly ASPxPageControl owner;
        internal TabPageCollection(ASPxPageControl owner) { this.owner = owner; }
        public TabPage this[int index] => (TabPage)List[index];
        public int Add(TabPage page) => List.Add(page);
        protected override void OnInsertComplete(int index, object value) => ((TabPage)value).ContentCollection.Owner = owner;
    }

    [ParseChildren(true), PersistChildren(false)]
    public class ASPxPageControl : WebControl, IPostBackEventHandler
    {
        public ASPxPageControl() : base(HtmlTextWriterTag.Div) { TabPages = new TabPageCollection(this); }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TabPageCollection TabPages { get; }

        public int ActiveTabIndex { get => (int?)ViewState["ActiveTabIndex"] ?? 0; set => ViewState["ActiveTabIndex"] = value; }

        /// <summary>
        /// Choosing a tab always posts back in this stub; DevExpress switches tabs in the browser
        /// unless AutoPostBack is set.
        /// </summary>
        public void RaisePostBackEvent(string argument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, argument);
            if (int.TryParse(argument, out int tab) && tab >= 0 && tab < TabPages.Count) ActiveTabIndex = tab;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"dxtc-strip\">");
            for (int i = 0; i < TabPages.Count; i++)
                if (TabPages[i].Visible)
                    writer.Write(i == ActiveTabIndex ? "<b>" + HttpUtility.HtmlEncode(TabPages[i].Text) + "</b> "
                        : "<a href=\"" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(), true)) + "\">" + HttpUtility.HtmlEncode(TabPages[i].Text) + "</a> ");
            writer.Write("</div>");
            for (int i = 0; i < TabPages.Count; i++)
                foreach (Control content in TabPages[i].ContentCollection)
                {
                    if (i != ActiveTabIndex) ((WebControl)content).Style["display"] = "none";
                    else ((WebControl)content).Style.Remove("display");
                    content.RenderControl(writer);
                }
        }
    }

    /// <summary>
    /// Renders its children in a plain panel, with no layout groups, items or captions, unlike
    /// DevExpress's form layout.
    /// </summary>
    [ParseChildren(false), PersistChildren(true)]
    public class ASPxFormLayout : Panel { }
}
