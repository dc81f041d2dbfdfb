/*
 * Groups the active, focus, capture, menu-owner, move-size and caret window handles with the
 * caret's bounds.
 */
using ElmeDor;

namespace WindowInterop
{
    internal struct WindowInfo
    {
        public uint Size;
        public uint Flags;
        public nint ActiveHandle;
        public nint FocusHandle;
        public nint CaptureHandle;
        public nint MenuOwnerHandle;
        public nint MoveSizeHandle;
        public nint CaretHandle;
        /// <summary>
        /// Caret bounds use the ElmeDor RECT, hence that namespace import.
        /// </summary>
        public RECT CaretBounds;
    }
}
