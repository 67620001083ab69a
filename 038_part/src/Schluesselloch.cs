using System.Windows.Forms; 
using System.Drawing; 
using System.Drawing.Drawing2D; 

public class Schluesselloch : Form {
    public Schluesselloch() { 
        this.Text = "Schlüsselloch";

        // Setze explizit eine feste Fenstergröße
        // Auf diese Weise wird die Zeichenfläche nicht geclipt.
        ClientSize = new Size(500, 400);
    }

    protected override void OnPaint(PaintEventArgs e) {
        Graphics g = e.Graphics;
        Pen pen = new Pen(Color.Black, 10);

        // Definieren Sie die Eckpunkte der Schlüssellochfigur
        Point P1 = new Point(150, 350);
        Point P2 = new Point(350, 350);

        Point P3 = new Point(200, 200);
        Point P4 = new Point(70, 10);
        Point P5 = new Point(430, 10);
        Point P6 = new Point(300, 200);

        // Zeichnen Sie die Figur als Pfad aus Linien und einer Bezierkurve
        Point[] pathPoints = { P6, P2, P1, P3 };
        GraphicsPath path = new GraphicsPath();
        path.AddLines(pathPoints);
        // The curve runs from P3 back to P6; P4 and P5 only pull it upward and are not on the
        // outline.
        path.AddBezier(P3, P4, P5, P6);
        // This makes the end at P6 meet the start as a joined corner rather than two open line
        // ends.
        path.CloseFigure();

        g.DrawPath(pen, path);
        path.Dispose();
        pen.Dispose();
        
    }

    static void Main() { 
        Application.Run(new Schluesselloch()); 
    } 
}
