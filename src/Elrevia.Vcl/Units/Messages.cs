/*
 * Defines the window-message and control-message ids that message-handling methods are tagged
 * with. UnwrapMessage turns an object handed to a DefaultHandler back into a TMessage. The static
 * constructor initializes the Delphi System unit first.
 */
using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>The Messages unit: the window and control message ids the message methods are marked with.</summary>
    public sealed partial class Messages {
        /// <summary>
        /// These are the standard Win32 message ids, written in hexadecimal.
        /// </summary>
        public const int WM_CREATE = 0x0001;
        public const int WM_SIZE = 0x0005;
        public const int WM_SETFOCUS = 0x0007;
        public const int WM_KILLFOCUS = 0x0008;
        public const int WM_SETTEXT = 0x000C;
        public const int WM_PAINT = 0x000F;
        public const int WM_QUIT = 0x0012;
        public const int WM_ERASEBKGND = 0x0014;
        public const int WM_WINDOWPOSCHANGING = 0x0046;
        public const int WM_WINDOWPOSCHANGED = 0x0047;
        public const int WM_GETDLGCODE = 0x0087;
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_CHAR = 0x0102;
        public const int WM_TIMER = 0x0113;
        public const int WM_HSCROLL = 0x0114;
        public const int WM_VSCROLL = 0x0115;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_LBUTTONDBLCLK = 0x0203;
        public const int WM_CUT = 0x0300;
        public const int WM_PASTE = 0x0302;
        public const int WM_UNDO = 0x0304;
        public const int BM_SETCHECK = 0x00F1;
        /// <summary>
        /// The control messages below are offsets from this base. For example, CM_ENTER is 0xB000 +
        /// 18, which is 0xB012, and CM_TEXTCHANGED is 0xB020.
        /// </summary>
        public const int CM_BASE = 0xB000;
        public const int CM_ENABLEDCHANGED = CM_BASE + 3;
        public const int CM_FONTCHANGED = CM_BASE + 15;
        public const int CM_ENTER = CM_BASE + 18;
        public const int CM_EXIT = CM_BASE + 19;
        public const int CM_TEXTCHANGED = CM_BASE + 32;

        static Messages() {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
        }

        /// <summary>The message a DefaultHandler received (as object) as a TMessage.</summary>
        public static TMessage UnwrapMessage(object Message) {
            // Any object that is not a TMessage, including null, yields a default-constructed
            // TMessage instead of throwing. So callers always get a message back, though a default
            // one carries none of the sender's data.
            return Message is TMessage ? (TMessage)Message : new TMessage();
        }
    }
}
