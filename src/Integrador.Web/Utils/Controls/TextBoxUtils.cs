/*
 * Text box whose Valor is its Text, so the page helpers copy a column straight to and from the
 * typed text.
 */
using System.Web.UI.WebControls;

namespace Utils.Controls
{
    /// <summary>Text box bound to a column (CampoBD), optionally required.</summary>
    public class TextBoxUtils : TextBox, ICampoBD
    {
        public string CampoBD { get => (string)ViewState["CampoBD"]; set => ViewState["CampoBD"] = value; }
        public string NomeCampo { get => (string)ViewState["NomeCampo"]; set => ViewState["NomeCampo"] = value; }
        /// <summary>
        /// Without a stored setting, the field is not required.
        /// </summary>
        public bool Required { get => (bool?)ViewState["Required"] ?? false; set => ViewState["Required"] = value; }
        public string Valor { get => Text; set => Text = value; }
    }
}
