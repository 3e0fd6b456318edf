/*
 * A panel whose scroll position stays put when a child control takes focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Subnautica.Multiplayer.Core.Controls
{
    public class CustomPanel : Panel
    {
        protected override Point ScrollToControl(Control activeControl)
        {
            return DisplayRectangle.Location;
        }
    }
}
