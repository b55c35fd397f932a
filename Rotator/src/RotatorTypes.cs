using System.Drawing;
using System.Windows.Forms;

namespace Rotator
{
    public enum RotationSpeed { Slow, Normal, Fast }

    public enum Rotator_RotationDirection { Left_to_Right, Right_to_Left }

    /// <summary>
    /// What the ticker keeps about one headline, index-parallel to its panel. A value type: a
    /// changed copy must be written back to its list.
    /// </summary>
    internal struct RotatorItems
    {
        public bool deleteItem;
        public string Text;
        public string Value;
        public string ID;
        public int currentPosition;
        public int reRotateLocation;
        public int reveresedReRotateLocation;
        public bool positionNeedFix;
        public int widthToFix;
    }

    /// <summary>
    /// The headline and its hidden value, handed to ItemClicked.
    /// </summary>
    public struct RotatorItemData
    {
        public string Text;
        public string Value;
    }

    internal delegate void Positioning(int x, int y, Panel temp);

    /// <summary>
    /// Copies of this struct share the same Panel instance.
    /// </summary>
    internal struct TempItem
    {
        public RotatorItems rotatorItem;
        public Panel panelItem;

        public TempItem(RotatorItems rtItem, Panel pnlItem)
        {
            rotatorItem = rtItem;
            panelItem = pnlItem;
        }
    }
}

namespace Rotator.Properties
{
    /// <summary>
    /// The images of the original resource file are not in the repository: blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static readonly Bitmap Ticker_BG_LR = new Bitmap(12, 83);
        internal static readonly Bitmap minusGif = new Bitmap(12, 10);
        internal static readonly Bitmap Copy_of_plusGif = new Bitmap(12, 12);
    }
}
