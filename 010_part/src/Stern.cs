/*
 * Opens a 350-pixel square window and paints a filled five-pointed star on it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

class Stern : Form
{
    public Stern()
    {
        this.Text = "Stern";
        this.ClientSize = new Size(350, 350);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Point[] pkt = new Point[5];
        int cx = 180, radius = 150;
        // An angle of 3π/2 puts the first point at the top of the circle, because screen y grows
        // downward.
        double angle = 3 * Math.PI / 2;

        for (int i = 0; i < pkt.Length; i++)
        {
            double x = Math.Cos(angle);
            double y = Math.Sin(angle);
            int px = (int)(cx + x * radius);
            int py = (int)(cx + y * radius);
            pkt[i] = new Point(px, py);
            // Stepping 144 degrees joins every second of five evenly spaced points, which traces a
            // pentagram.
            angle += 4 * Math.PI / 5;
        }

        // Winding mode also fills the central pentagon, which Alternate mode would leave empty.
        e.Graphics.FillPolygon(Brushes.MediumSeaGreen, pkt, FillMode.Winding);
    }

    static void Main()
    {
        Application.Run(new Stern());
    }
}
