/*
 * Declares TRaveEvent's state: a header and a body, each with an int line number, plus a name, a
 * position, the owning component and project item, and a suspend state.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveEvent's methods work on.</summary>
    public partial class TRaveEvent
    {
        protected internal string FBody;
        protected internal int FBodySourceLine;
        protected internal string FHeader;
        protected internal int FHeaderSourceLine;
        protected internal TRaveProjectItem FModuleOwner;
        protected internal string FName;
        protected internal TRaveComponent FOwner;
        protected internal int FPosition;
        /// <summary>
        /// FPosition and FSuspendState have the types of the Position and ref SuspendState
        /// arguments of TRaveModule.Execute.
        /// </summary>
        protected internal object FSuspendState;
    }
}
