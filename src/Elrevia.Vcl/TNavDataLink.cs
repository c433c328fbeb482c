/*
 * Relays three data link events (editing state, dataset changes, activation) to the navigator
 * passed to the constructor, which is the only place the link is attached. Forwarding ends when
 * Dispose clears that reference.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Delphi;
    using Elrevia.Vcl.Units;

    [TUnitName("Elrevia.Vcl.DBCtrls")]
    public  class TNavDataLink : TDataLink
    {
        /// <summary>
        /// Becomes null on Dispose, so each override checks it before forwarding.
        /// </summary>
        internal TDBNavigator FNavigator;
        protected internal override void  EditingChanged()
        {
            if (FNavigator != null)
                FNavigator.EditingChanged();
        }

        /// <summary>
        /// Dataset-level changes are reported to the navigator's DataChanged.
        /// </summary>
        protected internal override void  DataSetChanged()
        {
            if (FNavigator != null)
                FNavigator.DataChanged();
        }

        protected internal override void  ActiveChanged()
        {
            if (FNavigator != null)
                FNavigator.ActiveChanged();
        }

        public TNavDataLink(TDBNavigator ANav)
        {
            FNavigator = ANav;
            this.VisualControl = true;
        }

        /// <summary>
        /// FNavigator is cleared before base teardown, so any notification raised during teardown
        /// is not forwarded to the navigator.
        /// </summary>
        public override void  Dispose()
        {
            if (!Disposed_)
            {
                FNavigator = null;
                base.Dispose();
                Disposed_ = true;
            }
        }
    }
}
