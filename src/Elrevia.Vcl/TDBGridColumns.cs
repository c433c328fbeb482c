using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The grid a column set belongs to, and the component its columns are streamed through.</summary>
    public partial class TDBGridColumns {
        internal TCustomDBGrid FGrid;

        /// <summary>A changed column (or the whole set) lays the grid out again, unless the grid is loading.</summary>
        protected internal override void Update(TCollectionItem Item) {
            if (FGrid == null || (TComponentHelper.get_ComponentState(FGrid) & TComponentState.csLoading) != 0) {
                return;
            }
            FGrid.LayoutChanged();
        }

        /// <summary>The wrapper component SaveToStream/LoadFromStream write and read the columns under.</summary>
        internal class d : Component {
            public TDBGridColumns Columns { get; set; }

            public d(Component AOwner) {
            }

            public void Free() {
                Dispose();
            }
        }
    }

    /// <summary>Writing a component to a stream as form text and reading it back (TStream.WriteComponent/ReadComponent).</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public static class TStreamComponentExtensions {
        public static Component ReadComponent(this TStream Self, Component Instance) {
            return new TReader(Self, 4096).ReadRootComponent(Instance);
        }

        public static void WriteComponent(this TStream Self, Component Instance) {
            TWriter writer = new TWriter(Self, 4096);
            writer.WriteRootComponent(Instance);
            writer.FlushBuffer();
        }
    }
}
