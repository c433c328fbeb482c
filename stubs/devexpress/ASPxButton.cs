// Stands in for DevExpress ASP.NET's ASPxButton (DevExpress is served by no registry): a System.Web button.
namespace DevExpress.Web
{
    public class ASPxButton : System.Web.UI.WebControls.Button { }
}
