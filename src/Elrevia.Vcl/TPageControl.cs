/*
 * Keeps an ordered list of sheets and mirrors the visible ones as tab pages of the wrapped tab
 * control. The active page is never stored: it is read from the tab control's selected tab and
 * mapped back to a sheet, and setting it selects that sheet's tab. UpdateTabs rebuilds the tab
 * pages and then restores the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A set of pages (TTabSheet) of which one shows at a time, chosen by its tab.</summary>
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TPageControl : TCustomTabControl {
        internal readonly List<TTabSheet> FPages = new List<TTabSheet>();

        public TPageControl(Component AOwner) : base(AOwner) {
        }

        public int PageCount { get { return FPages.Count; } }

        public TTabSheet get_Pages(int Index) {
            return FPages[Index];
        }

        public TTabSheet ActivePage {
            get { return ActivePageIndex < 0 ? null : FPages[ActivePageIndex]; }
            set {
                if (value == null) {
                    Tabs.SelectedIndex = -1;
                } else if (value.PageControl == this && value.TabVisible) {
                    Tabs.SelectedTab = (System.Windows.Forms.TabPage)value.Window;
                }
            }
        }

        public int ActivePageIndex {
            get {
                System.Windows.Forms.TabPage tab = Tabs.SelectedTab;
                // Returns -1 when nothing is selected or when the selected tab belongs to no
                // sheet.
                return tab == null ? -1 : FPages.FindIndex(p => p.Window == tab);
            }
            // Out-of-range indexes, such as -1 or PageCount, clear the selection.
            set { ActivePage = value < 0 || value >= FPages.Count ? null : FPages[value]; }
        }

        /// <summary>The tab pages of the visible sheets, in page order.</summary>
        internal void UpdateTabs() {
            // The active sheet is read before clearing, because clearing the tab pages changes
            // what ActivePage returns.
            TTabSheet active = ActivePage;
            Tabs.TabPages.Clear();
            foreach (TTabSheet page in FPages) {
                if (page.TabVisible) {
                    Tabs.TabPages.Add((System.Windows.Forms.TabPage)page.Window);
                }
            }
            if (active != null && active.TabVisible) {
                ActivePage = active;
            }
        }

        public void SelectNextPage(bool GoForward) {
            int count = Tabs.TabPages.Count;
            if (count > 0) {
                // Adding count - 1 steps backward without going negative: with 3 tabs at index 0,
                // going back gives (0 + 2) % 3 = 2.
                Tabs.SelectedIndex = (Tabs.SelectedIndex + (GoForward ? 1 : count - 1)) % count;
            }
        }
    }
}
