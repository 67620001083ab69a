using System.Windows.Forms;
using System.Drawing;

class Splines : Form
{
    /// <summary>
    /// Runs on each repaint, so the curve is redrawn in full each time.
    /// </summary>
    protected override void OnPaint (PaintEventArgs e)
    {
        Graphics g = e.Graphics;

        // The window title is assigned here, so it appears only once the first paint happens, and
        // it is reassigned on every repaint.
        Text = "DrawCurve";

        // Here we declare the parameters:
        // using a black 10-pixel-wide pen
        Pen       pen   = new Pen (Color.Black, 10);

        // an array of 5 points for the curve
        Point[]   point = {new Point(   50,   70),
                           new Point(  100,  100),
                           new Point(  100,  200),
                           new Point(  250,  50),
                           new Point(  300,  100)};

        // and we draw the curve
        g.DrawCurve (pen, point);
        pen.Dispose ();
    }

    static void Main () 
    {
        Application.Run (new Splines ());       
    }
} // class Splines
