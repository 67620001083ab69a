/*
 * Shows a window with a thick diagonal line drawn to the bottom-right corner of the client area,
 * where the bottom-docked status bar covers its end.
 */
using System.Windows.Forms;
using System.Drawing;

class Kollision : Form
{
    public Kollision()
    {
        Text = "Kollision";
        Size = new Size(270, 200);
        // Without this, a resize repaints only the exposed strips, leaving old line segments
        // behind.
        ResizeRedraw = true;
  
        StatusBar sbar = new StatusBar();
        sbar.Parent = this;
        sbar.Text = "Eine Statuszeile belegt Platz im Klientenbereich!";
  
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Pen lightPen = new Pen(Color.Black, 5f);
        e.Graphics.DrawLine(lightPen, 0, 0, ClientSize.Width, ClientSize.Height);
        lightPen.Dispose();
    }

    static void Main()
    {
        Application.Run(new Kollision());
    }
}
