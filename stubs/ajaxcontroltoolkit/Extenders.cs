// Stands in for AjaxControlToolkit's CalendarExtender and ListSearchExtender (served by no registry): they attach
// their behaviour to the target control in the browser (a date picker for the text box; typing in the list selects
// the first item that starts with the typed text).
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public abstract class ExtenderBase : Control
    {
        public string TargetControlID { get; set; }
        public bool Enabled { get; set; } = true;
        protected Control Target => NamingContainer.FindControl(TargetControlID);

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            if (Enabled && Target is WebControl target) Extend(target);
        }

        protected abstract void Extend(WebControl target);
    }

    public class CalendarExtender : ExtenderBase
    {
        public string Format { get; set; } = "dd/MM/yyyy";

        /// <summary>The browser's date picker fills the text box in the given format (dd/MM/yyyy).</summary>
        protected override void Extend(WebControl target)
        {
            target.Attributes["onfocus"] = "if(!this._cal){this._cal=1;var t=this,p=document.createElement('input');p.type='date';" +
                "p.onchange=function(){var v=p.value.split('-');t.value=v[2]+'/'+v[1]+'/'+v[0];p.parentNode.removeChild(p);t._cal=0;};" +
                "t.parentNode.insertBefore(p,t.nextSibling);}";
        }
    }

    public class ListSearchExtender : ExtenderBase
    {
        public string PromptText { get; set; }

        protected override void Extend(WebControl target)
        {
            target.Attributes["onkeypress"] = "this._s=(this._s||'')+String.fromCharCode(event.which||event.keyCode);" +
                "clearTimeout(this._t);var l=this;this._t=setTimeout(function(){l._s='';},1500);" +
                "for(var i=0;i<this.options.length;i++)if(this.options[i].text.toUpperCase().indexOf(this._s.toUpperCase())==0){this.selectedIndex=i;break;}return false;";
        }
    }
}
