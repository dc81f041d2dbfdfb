/*
 * Plain data shapes for window code: an edge-based rectangle and a light-or-dark theme choice.
 */
namespace ElmeDor
{
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    public enum WindowsTheme
    {
        Light = 0,
        Dark = 1,
    }
}
