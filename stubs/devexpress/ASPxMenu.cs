// Stands in for DevExpress ASP.NET's ASPxMenu (served by no registry): a menu of nested items rendered as lists;
// an item with an address is a link, an item without one posts back and raises ItemClick. The items are kept in
// the view state, so a postback finds the menu built on the first request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class MenuItem
    {
        public MenuItem() { }
        public MenuItem(string text, string name, string navigateUrl) { Text = text; Name = name; NavigateUrl = navigateUrl; }
        public string Text { get; set; }
        public string Name { get; set; }
        public string NavigateUrl { get; set; }
        public MenuItemCollection Items { get; } = new MenuItemCollection();
    }

    public class MenuItemCollection : List<MenuItem> { }

    public class MenuItemEventArgs : EventArgs
    {
        public MenuItemEventArgs(MenuItem item) { Item = item; }
        public MenuItem Item { get; }
    }

    public delegate void MenuItemEventHandler(object source, MenuItemEventArgs e);

    public class ASPxMenu : WebControl, IPostBackEventHandler
    {
        public ASPxMenu() : base(HtmlTextWriterTag.Div) { }

        public MenuItemCollection Items { get; private set; } = new MenuItemCollection();
        public event MenuItemEventHandler ItemClick;

        protected override object SaveViewState() => new Pair(base.SaveViewState(), Save(Items));
        protected override void LoadViewState(object state)
        {
            var p = (Pair)state;
            base.LoadViewState(p.First);
            Items = Load((object[])p.Second);
        }

        static object[] Save(MenuItemCollection items) =>
            items.Select(i => (object)new object[] { i.Text, i.Name, i.NavigateUrl, Save(i.Items) }).ToArray();

        static MenuItemCollection Load(object[] state)
        {
            var items = new MenuItemCollection();
            foreach (object[] i in state ?? new object[0])
            {
                var item = new MenuItem((string)i[0], (string)i[1], (string)i[2]);
                item.Items.AddRange(Load((object[])i[3]));
                items.Add(item);
            }
            return items;
        }

        /// <summary>The argument is the item's position path ("2" or "2.0").</summary>
        public void RaisePostBackEvent(string argument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, argument);
            MenuItem item = null;
            MenuItemCollection items = Items;
            foreach (string i in argument.Split('.'))
            {
                if (!int.TryParse(i, out int n) || n < 0 || n >= items.Count) return;
                item = items[n];
                items = item.Items;
            }
            if (item != null) ItemClick?.Invoke(this, new MenuItemEventArgs(item));
        }

        protected override void RenderContents(HtmlTextWriter writer) => RenderItems(writer, Items, "");

        void RenderItems(HtmlTextWriter writer, MenuItemCollection items, string path)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < items.Count; i++)
            {
                MenuItem item = items[i];
                string argument = path + i;
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                writer.AddAttribute(HtmlTextWriterAttribute.Href, string.IsNullOrEmpty(item.NavigateUrl)
                    ? (item.Items.Count > 0 ? "#" : Page.ClientScript.GetPostBackClientHyperlink(this, argument, true))
                    : ResolveClientUrl(item.NavigateUrl));
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(item.Text);
                writer.RenderEndTag();
                // Sub-items are written as a nested list inside their item and are always in the
                // page, whereas DevExpress shows them in popup submenus.
                if (item.Items.Count > 0) RenderItems(writer, item.Items, argument + ".");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
