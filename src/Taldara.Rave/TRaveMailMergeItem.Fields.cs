/*
 * Declares TRaveMailMergeItem's state: a search token, its replacement string, and a case-matters
 * flag.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveMailMergeItem's methods work on.</summary>
    public partial class TRaveMailMergeItem
    {
        protected internal bool FCaseMatters;
        protected internal string FReplaceString;
        protected internal string FSearchToken;
    }
}
