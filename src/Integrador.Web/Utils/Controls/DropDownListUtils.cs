using System.Web.UI.WebControls;

namespace Utils.Controls
{
    /// <summary>Drop-down list bound to a column (CampoBD) by its selected value, optionally required.</summary>
    public class DropDownListUtils : DropDownList, ICampoBD
    {
        public string CampoBD { get => (string)ViewState["CampoBD"]; set => ViewState["CampoBD"] = value; }
        public string NomeCampo { get => (string)ViewState["NomeCampo"]; set => ViewState["NomeCampo"] = value; }
        public bool Required { get => (bool?)ViewState["Required"] ?? false; set => ViewState["Required"] = value; }

        /// <summary>A change of the chosen item is also a change of the text (the pages handle TextChanged); Mono's
        /// list control raises only SelectedIndexChanged.</summary>
        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnTextChanged(e);
        }

        public string Valor
        {
            get => SelectedValue;
            set { ClearSelection(); ListItem item = Items.FindByValue(value ?? string.Empty); if (item != null) item.Selected = true; }
        }
    }
}
