/*
 * Holds OnExecute and OnUpdate handlers; Execute and Update call them and return whether one was
 * assigned. The target methods do nothing and HandlesTarget returns false, which leaves targets to
 * descendants.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>An action a component runs (Classes.TBasicAction): Execute fires OnExecute, Update fires OnUpdate.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TBasicAction : Component {
        public TNotifyEvent OnExecute { get; set; }
        public TNotifyEvent OnUpdate { get; set; }
        public Component ActionComponent;

        /// <summary>
        /// The owner is registered through TComponentHelper.Create, not through a base constructor.
        /// </summary>
        public TBasicAction(Component AOwner) {
            TComponentHelper.Create(this, AOwner);
        }

        public virtual bool HandlesTarget(object Target) { return false; }
        public virtual void ExecuteTarget(object Target) { }
        public virtual void UpdateTarget(object Target) { }

        /// <summary>True when an OnExecute handler ran.</summary>
        public virtual bool Execute() {
            if (OnExecute == null) return false;
            OnExecute(this);
            return true;
        }

        public virtual bool Update() {
            if (OnUpdate == null) return false;
            OnUpdate(this);
            return true;
        }
    }
}
