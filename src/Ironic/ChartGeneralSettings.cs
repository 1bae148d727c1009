/*
 * Declares three enums of chart display options, each member numbered explicitly from zero.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Ironic
{
    public enum ControlLook
    {
        /// <summary>
        /// KeyAndControls is 3, the bitwise OR of ControlsOnly (1) and KeyOnly (2).
        /// </summary>
        NotVisible = 0, ControlsOnly = 1, KeyOnly = 2, KeyAndControls = 3
    };

    public enum IncrementXTime
    {
        OnPlotLine1 = 0, Manually = 1
    };

    public enum LineStyles
    {
        LineStyle = 0, PointStyle = 1, LineAndPointStyle = 2, FillStyle = 3
    }
}
