using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Font, pen and brush share this base: a change raises OnChange for their owner.</summary>
    [TUnitName("Elrevia.Vcl.Graphics")]
    public class TGraphicsObject : MarshalByRefObject {
        public TNotifyEvent OnChange;

        protected internal virtual void Changed() {
            if (OnChange != null) {
                OnChange(this);
            }
        }

        public virtual void Assign(object Source) {
        }
    }
}
