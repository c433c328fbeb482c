// Stands in for DevExpress ASP.NET's ASPxPageControl and ASPxFormLayout (served by no registry): containers that
// render their controls in a panel.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    [ParseChildren(false), PersistChildren(true)]
    public class ASPxPageControl : Panel
    {
        public int ActiveTabIndex { get => (int?)ViewState["ActiveTabIndex"] ?? 0; set => ViewState["ActiveTabIndex"] = value; }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class ASPxFormLayout : Panel { }
}
