using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The overridable TPersistent methods; TPersistentHelper calls an object's own versions through it.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public interface IPersistent {
        void AssignTo(MarshalByRefObject Dest);
        void DefineProperties(TFiler Filer);
        MarshalByRefObject GetOwner();
    }
}
