/*
 * User control whose load and pre-render handlers are empty, so it does nothing server-side.
 */
using System;
using System.Web.UI;

namespace Integrador.Library.UserControls
{
    public class UCCronometroSessao : UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnPreRender(EventArgs e)
        {
        }
    }
}
