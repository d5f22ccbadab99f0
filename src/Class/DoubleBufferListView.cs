using System.Windows.Forms;

namespace IxlaZo.Class
{
    /// <summary>
    /// A ListView painted through a back buffer, so that updating its values while the curve is
    /// scrolled does not flicker.
    /// </summary>
    public class DoubleBufferListView : ListView
    {
        public DoubleBufferListView()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }
    }
}
