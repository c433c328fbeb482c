using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>TRaveComponent's child position and the anchor pass over its children.</summary>
    public partial class TRaveComponent
    {
        protected internal virtual int GetChildIndex()
        {
            if (Parent == null)
                return -1;
            for (int I = 0; I < Parent.ChildCount; I++)
            {
                if (Parent.GetChild(I) == this)
                    return I;
            }
            return -1;
        }

        /// <summary>Lets every child control follow its anchors when this component's size changes.</summary>
        protected internal virtual void AnchorAdjustAll(bool WidthChanging, double OldWidth, double NewWidth, bool HeightChanging, double OldHeight, double NewHeight)
        {
            if (!WidthChanging && !HeightChanging)
                return;
            for (int I = 0; I < ChildCount; I++)
            {
                TRaveControl Child = GetChild(I) as TRaveControl;
                if (Child != null)
                    Child.AnchorAdjust(WidthChanging, OldWidth, NewWidth, HeightChanging, OldHeight, NewHeight);
            }
        }
    }

    public partial class TRaveControl
    {
        /// <summary>Resizes this control and the controls mirroring it, unless a move is in progress.</summary>
        protected internal virtual void ResizeAll()
        {
            if (DisableResize)
                return;
            Resize();
            if (FMirrorList != null)
            {
                for (int I = 0; I < FMirrorList.Count; I++)
                    ((TRaveControl)FMirrorList[I]).Resize();
            }
        }
    }
}
