/*
 * Pairs a RotatorItems value with a WinForms Panel in one struct; copies share the same Panel.
 */
using System.Windows.Forms;

namespace rotator2
{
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
