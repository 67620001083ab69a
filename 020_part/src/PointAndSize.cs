/*
 * Draws a diagonal across the client area and six growing circles centred at equal steps along it,
 * redrawing on every resize.
 */
using System.Drawing;
using System.Windows.Forms;

class PointAndSize : Form
{
     Pen pen = new Pen(Color.Black, 3);

     public PointAndSize()
     {
          this.Text = "Point and Size";
          // Repaints the whole area on resize so the diagonal follows the new corner.
          this.ResizeRedraw = true;
          this.ClientSize = new Size(200, 200);
     }

     protected override void OnPaint(PaintEventArgs e)
     {
          Graphics graphics = e.Graphics;
          Point start = new Point();
          // Adding a Size to the origin Point gives the bottom-right corner.
          Point end = start + this.ClientSize;
          int xDelta = this.ClientSize.Width / 5;
          int yDelta = this.ClientSize.Height / 5;

          // Connect opposite corners with a line
          graphics.DrawLine(pen, start, end);

          // Draw a sequence of ellipses
          for (int i = 0; i < 6; i++)
          {
               // Diameters run 10 to 35; with a 200-wide area, centres step 40 pixels, the last at
               // the far corner.
               int size = 10 + 5 * i;
               graphics.DrawEllipse(pen, start.X - size / 2, start.Y - size / 2, size, size);
               start.X += xDelta;
               start.Y += yDelta;
          }
     }

     static void Main()
     {
          Application.Run(new PointAndSize());
     }
}
