using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The overridable TPersistent methods; TPersistentHelper calls an object's own versions through it.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public interface __n529e580687b6b2426e710764 {
        void AssignTo(MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        MarshalByRefObject GetOwner();
    }
}
