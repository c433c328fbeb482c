/*
 * Fields only: the flags, file names, engine and project-manager references, event handlers and
 * in-memory blob that TRvProject's other parts read and write. No logic sits here, so what each
 * field means is set by the methods that use it, such as Design, which calls Open.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRvProject's methods work on.</summary>
    public partial class TRvProject
    {
        protected internal bool Disposed_;
        protected internal bool FActive;
        protected internal string FDLLFile;
        protected internal TRpComponent FEngine;
        protected internal bool FLoadDesigner;
        protected internal TNotifyEvent FOnAfterClose;
        protected internal TNotifyEvent FOnAfterOpen;
        protected internal TNotifyEvent FOnBeforeClose;
        protected internal TNotifyEvent FOnBeforeOpen;
        protected internal TNotifyEvent FOnCreate;
        protected internal TNotifyEvent FOnDesignerSave;
        protected internal TNotifyEvent FOnDesignerSaveAs;
        protected internal TNotifyEvent FOnDesignerShow;
        protected internal TNotifyEvent FOnDestroy;
        protected internal TRaveProjectManager FProjMan;
        protected internal string FProjectFile;
        protected internal TDateTime FRaveBlobDateTime;
        protected internal bool FStoreRAV;
        protected internal TRaveContainerControl ProjOwner;
        protected internal TMemoryStream RaveBlob;
    }
}
