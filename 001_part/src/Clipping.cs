/*
 * Opens a window whose paint handler outlines a closed shape of straight lines and a curve, then
 * draws a bitmap clipped to that shape.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

public class Clipping : Form
{
    public Clipping()
    {
        this.Text = "Clipping";
        this.ClientSize = new Size(500, 400);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        Pen pen = new Pen(Color.Black, 10);
        Point point1 = new Point(150, 350);
        Point point2 = new Point(350, 350);
        Point point3 = new Point(200, 200);
        Point point4 = new Point(70, 10);
        Point point5 = new Point(430, 10);
        Point point6 = new Point(300, 200);

        // The lines run from point6 down to point2, across to point1 and up to point3, where the
        // curve starts.
        Point[] polyPoints = { point6, point2, point1, point3 };
        GraphicsPath grPath = new GraphicsPath();
        grPath.AddLines(polyPoints);
        // The curve returns from point3 to point6, bulging upward toward its control points.
        grPath.AddBezier(point3, point4, point5, point6);
        grPath.CloseFigure();
        g.DrawPath(pen, grPath);


        Bitmap bmp = new Bitmap("land.bmp");
        // The outline is drawn before clipping, so the wide pen's outer half stays visible.
        g.SetClip(grPath);
        // The image is stretched to 1.5 times its height.
        g.DrawImage(bmp, new RectangleF(100, 50,
                         bmp.Width, 1.5f * bmp.Height));
        bmp.Dispose();
        grPath.Dispose();
        pen.Dispose();
    }
    private static void Main()
    {
        Application.Run(new Clipping());
    }

}
