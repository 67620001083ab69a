/*
 * Opens a window that, on every repaint, draws a thick black open polyline through four fixed
 * points.
 */
using System.Drawing;
using System.Windows.Forms;

class Linien : Form
{
    protected override void OnPaint(PaintEventArgs e) {
        Graphics g = e.Graphics; 
        this.Text = "DrawLines"; 
        Pen myPen = new Pen(Color.Black, 10);
        Point[] myArray = {new Point(10, 10), new Point(10, 100), new Point(100, 100), new Point(110, 50)};
        // Rounds the corners where the 10-pixel segments meet, instead of the default mitered
        // points.
        myPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
        // Joins each point to the next, giving three segments; the last point is not joined back
        // to the first.
        g.DrawLines(myPen, myArray); 
        myPen.Dispose();
    }
    
    static void Main() {
        Application.Run(new Linien());
    }
}
