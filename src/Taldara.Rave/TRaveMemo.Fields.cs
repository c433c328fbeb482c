/*
 * Declares TRaveMemo's state: flags for RTF, parent expansion, truncation and preparation, a
 * persistent list of mail merge items, line and memo buffers, and a saved anchor.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveMemo's methods work on.</summary>
    public partial class TRaveMemo
    {
        protected internal bool FContainsRTF;
        protected internal bool FExpandParent;
        protected internal TRavePersistentList FMailMergeItems;
        protected internal bool FTruncate;
        protected internal TStrings LineList;
        protected internal TMemoBuf MemoBuf;
        protected internal bool Prepared;
        protected internal byte SaveAnchor;
    }
}
