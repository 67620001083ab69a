/*
 * Opens a window that paints a three-quarter aquamarine pie with a thick black outline.
 */
using System.Windows.Forms;
using System.Drawing;

class Flaechen : Form
      	{

	public Flaechen()
	{
	Text = "FillPolygon";
	}
	
	protected override void OnPaint(PaintEventArgs e)
	{
	Graphics g = e.Graphics;

	// Replaces the constructor's title on every repaint.
	Text = "FillPie";
	Pen p = new Pen(Color.Black, 5);
	// Sweeps 270 degrees clockwise from three o'clock, so the top-right quarter stays empty.
	g.FillPie(Brushes.Aquamarine, 10, 10, 200, 200, 0, 270);
	g.DrawPie(p, 10, 10, 200, 200, 0, 270);
	p.Dispose();
	}
	
	static void Main()
      	{
	Application.Run(new Flaechen());
	}
	
}
