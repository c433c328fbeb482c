/*
 * Declares TRaveCustomText's text, font, justification, a font master to mirror, a text event and
 * a bracket flag.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveCustomText's methods work on.</summary>
    public partial class TRaveCustomText
    {
        protected internal TRaveFont FFont;
        protected internal bool BracketText;
        protected internal TPrintJustify FFontJustify;
        protected internal TRaveFontMaster FFontMirror;
        protected internal TRaveStringEvent FOnGetText;
        protected internal string FText;
    }
}
