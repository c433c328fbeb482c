using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The designer of a root component; nothing designs at run time, so no object implements it.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public interface IDesignerNotify {
        void Modified();
        void Notification(MarshalByRefObject AnObject, TOperation Operation);
    }
}
