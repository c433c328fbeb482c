/*
 * Holds key, text-drawing, scroll-bar, redraw, window-position and message constants as
 * compile-time values that callers compare against or combine.
 */
namespace Elrevia.Vcl.Units
{
	/// <summary>The Windows unit's constants that the data-aware controls name (the values of the Windows headers).</summary>
	public sealed partial class Windows
	{
		public const int VK_TAB = 0x09, VK_RETURN = 0x0D, VK_SHIFT = 0x10, VK_CONTROL = 0x11, VK_MENU = 0x12, VK_ESCAPE = 0x1B,
			VK_SPACE = 0x20, VK_PRIOR = 0x21, VK_NEXT = 0x22, VK_END = 0x23, VK_HOME = 0x24, VK_LEFT = 0x25, VK_UP = 0x26,
			VK_RIGHT = 0x27, VK_DOWN = 0x28, VK_INSERT = 0x2D, VK_DELETE = 0x2E, VK_F2 = 0x71;
		/// <summary>
		/// These are bit flags meant to be ORed; DT_LEFT is 0, so left alignment applies when no
		/// alignment bit is set.
		/// </summary>
		public const uint DT_LEFT = 0x0, DT_CENTER = 0x1, DT_RIGHT = 0x2, DT_WORDBREAK = 0x10, DT_EXPANDTABS = 0x40,
			DT_NOPREFIX = 0x800, DT_RTLREADING = 0x20000;
		/// <summary>
		/// SB_VERT and SB_LINEDOWN share the value 1 because they go to different parameters: one
		/// selects a bar, the other is a scroll code.
		/// </summary>
		public const int SB_VERT = 1, SB_LINEUP = 0, SB_LINEDOWN = 1, SB_PAGEUP = 2, SB_PAGEDOWN = 3, SB_THUMBPOSITION = 4,
			SB_TOP = 6, SB_BOTTOM = 7;
		public const uint SIF_ALL = 0x17;
		public const int SM_CXHSCROLL = 21, SM_CYHSCROLL = 3;
		public const uint DFC_SCROLL = 3, DFCS_FLAT = 0x4000;
		public const uint SW_INVALIDATE = 2, KLF_ACTIVATE = 1;
		public const uint RDW_INVALIDATE = 0x1, RDW_ERASE = 0x4, RDW_FRAME = 0x400;
		public const int SWP_NOSIZE = 0x1, DLGC_WANTARROWS = 0x1, DLGC_WANTCHARS = 0x80;
		public const int LANG_KOREAN = 0x12;
		public const int WM_RBUTTONUP = 0x0205;
	}
}
