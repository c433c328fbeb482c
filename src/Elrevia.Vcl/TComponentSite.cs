using System;
using System.ComponentModel;

namespace Elrevia.Vcl {
    /// <summary>The site a component is placed on (its container and name), as TComponent.GetSiteObject returns it.</summary>
    public class TComponentSite : ISite {
        public TComponentSite(IComponent AComponent, IContainer AContainer, string AName) {
            Component = AComponent; Container = AContainer; Name = AName;
        }
        public IComponent Component { get; }
        public IContainer Container { get; }
        public bool DesignMode => false;
        public string Name { get; set; }
        public object GetService(Type serviceType) { return null; }
    }
}
