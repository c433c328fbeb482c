/*
 * Declares the state of a project item: active, included and compile-needed flags, its description
 * and full name, a module, and two string lists.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveProjectItem's methods work on.</summary>
    public partial class TRaveProjectItem
    {
        protected internal bool FActive;
        protected internal bool FCompileNeeded;
        protected internal string FDescription;
        protected internal string FFullName;
        protected internal bool FIncluded;
        protected internal TRaveModule FModule;
        protected internal TStrings FPIVars;
        protected internal TStrings FParams;
    }
}
