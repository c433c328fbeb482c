using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The overridable TPersistent methods; TPersistentHelper calls an object's own versions through it.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public interface __n55dcf512b8b3d981086a5e3e {
        void AssignTo(MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        MarshalByRefObject GetOwner();
    }
}
