/*
 * Paints one path, holding a closed Bezier shape, a small circle and a line, filled and then
 * outlined each time the window repaints.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

class Figuren : Form
{
    public Figuren()
    {
        Text = "Figuren";
        ClientSize = new Size(400, 250);
    }
    
    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics grfx = e.Graphics;
        Pen       pen = new Pen(Color.Black, 15);
        GraphicsPath gp = new GraphicsPath();
        
        gp.AddBezier(100, 150, 150, 250, 400, 200, 250, 50);

        // Joins the curve's end (250,50) back to its start (100,150) with a straight edge.
        gp.CloseFigure();
        gp.AddEllipse(250, 100, 15, 15);
        gp.AddLine(200, 200, 180, 150);

        grfx.FillPath(Brushes.BurlyWood, gp);
        // Stroking after filling keeps the 15-pixel outline drawn over the fill.
        grfx.DrawPath(pen, gp);
        gp.Dispose();
        pen.Dispose();
     }

    static void Main()
    {
        Application.Run(new Figuren());
    }
}
