using ElmeDor;

namespace WindowInterop
{
    /// <summary>
    /// Field order and sizes are fixed, so reordering breaks native interop.
    /// </summary>
    internal struct WindowInfo
    {
        /// <summary>
        /// Size should hold the structure's byte size before use.
        /// </summary>
        public uint Size;
        public uint Flags;
        public nint ContextHandle;
        public nint ParentHandle;
        public nint OwnerHandle;
        public nint ChildHandle;
        public nint TopHandle;
        public nint ActiveHandle;
        public RECT Bounds;
    }
}
