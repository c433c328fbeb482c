/*
 * Declares TRaveLookupSecurity's state: a data view and the names of its user and password fields.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveLookupSecurity's methods work on.</summary>
    public partial class TRaveLookupSecurity
    {
        protected internal TRaveBaseDataView FDataView;
        protected internal string FPasswordField;
        protected internal string FUserField;
    }
}
