/*
 * Radio button list bound to a record column: the page helpers read and write its selected value
 * through Valor. Its binding settings are kept in view state, so they survive postbacks.
 */
using System.Web.UI.WebControls;

namespace Utils.Controls
{
    /// <summary>Radio button list bound to a column (CampoBD) by its selected value, optionally required.</summary>
    public class RadioButtonListUtils : RadioButtonList, ICampoBD
    {
        public string CampoBD { get => (string)ViewState["CampoBD"]; set => ViewState["CampoBD"] = value; }
        public string NomeCampo { get => (string)ViewState["NomeCampo"]; set => ViewState["NomeCampo"] = value; }
        public bool Required { get => (bool?)ViewState["Required"] ?? false; set => ViewState["Required"] = value; }

        public string Valor
        {
            get => SelectedValue;
            // The selection is cleared first, so a value not among the items, or null (looked up
            // as empty), leaves nothing selected.
            set { ClearSelection(); ListItem item = Items.FindByValue(value ?? string.Empty); if (item != null) item.Selected = true; }
        }
    }
}
