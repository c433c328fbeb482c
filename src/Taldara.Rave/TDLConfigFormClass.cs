using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>Class reference of TDLConfigForm (RvDLBase.ConnectionConfigureForm): the dialog a driver opens to configure a connection.</summary>
    [TUnitName("Taldara.Rave.RvDLBase")]
    public class TDLConfigFormClass : ClassRef
    {
        public TDLConfigFormClass(Type AFormType)
            : base(AFormType.TypeHandle)
        {
        }

        public object NewInstance(Component AOwner)
        {
            return __n44d8890f883820620ec58307(AOwner);
        }
    }
}
