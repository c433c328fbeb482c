/*
 * Renders an image button that swaps to a hover image through inline mouse script and, when
 * disabled, adds a disabled attribute and shows a separate image. Both extra image addresses are
 * kept in view state, so they survive postbacks.
 */
using System.Web.UI.WebControls;

namespace Utils.Controls
{
    /// <summary>Image button that shows another image while the mouse is over it, and a third when disabled.</summary>
    public class HoverImageButton : ImageButton
    {
        public string HoverImageUrl { get => (string)ViewState["HoverImageUrl"]; set => ViewState["HoverImageUrl"] = value; }
        public string DisabledImageUrl { get => (string)ViewState["DisabledImageUrl"]; set => ViewState["DisabledImageUrl"] = value; }

        protected override void AddAttributesToRender(System.Web.UI.HtmlTextWriter writer)
        {
            if (!Enabled)
            {
                writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Disabled, "disabled");
                // The disabled image replaces ImageUrl only when one is set; otherwise the normal
                // image renders with the disabled attribute.
                if (!string.IsNullOrEmpty(DisabledImageUrl)) ImageUrl = DisabledImageUrl;
            }
            else if (Enabled && !string.IsNullOrEmpty(HoverImageUrl))
            {
                Attributes["onmouseover"] = "this.src='" + ResolveClientUrl(HoverImageUrl) + "'";
                // Mouse-out restores ImageUrl as it stands at render time.
                Attributes["onmouseout"] = "this.src='" + ResolveClientUrl(ImageUrl) + "'";
            }
            base.AddAttributesToRender(writer);
        }
    }
}
