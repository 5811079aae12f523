using System.Drawing;
using System.Drawing.Imaging;
using VideoOS.Platform.Data;

namespace RENMETIX.Milestone.Client.AlarmView.AlarmViewItem
{
    /// <summary>
    /// Draws the analytics bounding boxes of an alarm as an overlay for the source camera.
    /// </summary>
    public static class AnalyticsOverlayBuilder
    {
        /// <summary>
        /// A transparent image of the given size with one rectangle per object of the alarm. The boxes are
        /// fractions of the frame, so they scale to the size asked for; a width or height of 0 throws.
        /// </summary>
        public static Bitmap BuildOverlay(int width, int height, Alarm alarm)
        {
            Bitmap overlay = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(overlay))
            using (Pen pen = new Pen(Color.Red, 2))
            {
                graphics.Clear(Color.Transparent);
                foreach (AnalyticsObject analyticsObject in alarm.ObjectList)
                {
                    BoundingBox box = analyticsObject.BoundingBox;
                    graphics.DrawRectangle(pen,
                                           (float)(box.Left * width),
                                           (float)(box.Top * height),
                                           (float)((box.Right - box.Left) * width),
                                           (float)((box.Bottom - box.Top) * height));
                }
            }
            return overlay;
        }
    }
}
