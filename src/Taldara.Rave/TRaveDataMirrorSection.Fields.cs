/*
 * Declares TRaveDataMirrorSection's matching settings (data view, field, case flag, mirror list,
 * value event), an FSave-prefixed copy of those settings and of control values, and the
 * Initialized and DirectReference flags.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveDataMirrorSection's methods work on.</summary>
    public partial class TRaveDataMirrorSection
    {
        protected internal bool DirectReference;
        protected internal bool FCompareCase;
        protected internal string FDataField;
        protected internal TRavePersistentList FDataMirrors;
        protected internal TRaveBaseDataView FDataView;
        protected internal TRaveStringEvent FOnMirrorValue;
        /// <summary>
        /// FSaveAnchor is a byte and FSaveDisplayOn a TDisplayOn, the same types as TRaveControl's
        /// FAnchor and FDisplayOn. FSaveMirror is a TRaveControl like FMirror, so these fields can
        /// hold those values unchanged.
        /// </summary>
        protected internal byte FSaveAnchor;
        protected internal bool FSaveCompareCase;
        protected internal string FSaveDataField;
        protected internal TRavePersistentList FSaveDataMirrors;
        protected internal TRaveBaseDataView FSaveDataView;
        protected internal TDisplayOn FSaveDisplayOn;
        protected internal TRaveControl FSaveMirror;
        protected internal object FSaveTag;
        protected internal bool Initialized;
    }
}
