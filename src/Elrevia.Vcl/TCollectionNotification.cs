using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>What happened to a collection item (TCollection.Notify).</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public enum TCollectionNotification { cnAdded, cnExtracting, cnDeleting }
}
