/*
 * Declares three direction values; UP, listed first, is the zero default.
 */
using System.Windows.Forms;


namespace guNa.Front_Layer.Dialog
{
    public enum Direction
    {
        UP,
        DOWN,
        ALL
    };
}
