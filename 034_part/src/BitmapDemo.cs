/*
 * A window reloads a bitmap file on each repaint and draws it twice, at natural size and then
 * stretched sideways beside it.
 */
using System.Drawing;
using System.Windows.Forms;

class BitmapDemo : Form
{
    public BitmapDemo()
    {
        Text = "Bitmap";
        ClientSize = new Size(680, 280);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics gr = e.Graphics;
        Bitmap bitmap = new Bitmap("land.bmp");

        gr.DrawImage(bitmap, 10, 10);

        // A width of 1.5 times stretches only horizontally, so a 200-pixel-wide image fills 300
        // pixels at the same height.
        RectangleF rect = new RectangleF(280, 10, 1.5f * bitmap.Width, bitmap.Height);
        gr.DrawImage(bitmap, rect);
        bitmap.Dispose();
    }

    static void Main()
    {
        Application.Run(new BitmapDemo());
    }
}
