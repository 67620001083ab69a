/*
 * Opens a window that, on each repaint, draws a thick blue horizontal line and then fills a
 * translucent green ellipse over it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

class BrushDemo : Form {
   public BrushDemo () {
      Text = "Brush-Demo";
      Width = 290; Height = 150;
   }
   protected override void OnPaint (PaintEventArgs e) {
      Rectangle       rect     = new Rectangle(40, 10, 200, 100);
      Graphics        graph    = e.Graphics;
      // Alpha 50 of 255 keeps the fill mostly see-through, so the line drawn before it still shows
      // through the ellipse.
      Color           lucidGreen   = Color.FromArgb(50, 0, 255, 0);
      using (Pen bluePen = new Pen(Color.Blue, 10)) graph.DrawLine(bluePen, 20, 75, 260, 75);
      using (SolidBrush brush = new SolidBrush(lucidGreen)) graph.FillEllipse(brush, rect);
   }
   static void Main() {
      Application.Run(new BrushDemo());
   }
}
