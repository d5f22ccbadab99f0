using System.Windows.Forms;

namespace IxlaZo
{
    /// <summary>
    /// The picture box that the charts draw into: the caller sets Image to a bitmap of the
    /// control's own size and then calls OnloadImage.
    /// </summary>
    public class Pictrue2 : PictureBox
    {
        /// <summary>
        /// Shows the image just set at once, without waiting for the next idle repaint.
        /// </summary>
        public void OnloadImage()
        {
            this.Refresh();
        }
    }
}
