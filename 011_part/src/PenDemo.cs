/*
 * Paints two squares with a 20-pixel yellow pen, centered then inset, each overlaid with a thin
 * black outline to show where the stroke falls.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

class PenDemo : Form {
    public PenDemo() {
        Text = "Pen-Alignment";  
        Size = new Size(350,240);
    }        
    protected override void OnPaint(PaintEventArgs e) {
       Pen blackPen = Pens.Black, p = new Pen(Color.Yellow, 20);
       e.Graphics.DrawRectangle(p, 50, 50, 100, 100);
       e.Graphics.DrawRectangle(blackPen, 50, 50, 100, 100);
       // Inset keeps the stroke inside the bounds, while the default centered stroke straddled the
       // outline by 10 pixels each side.
       p.Alignment = PenAlignment.Inset;
       e.Graphics.DrawRectangle(p, 200, 50, 100, 100);       
       e.Graphics.DrawRectangle(blackPen, 200, 50, 100, 100);       
       p.Dispose();
    }    
    static void Main() {
        Application.Run(new PenDemo());
    }
}
