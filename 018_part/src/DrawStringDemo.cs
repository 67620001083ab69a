/*
 * Opens a window that draws one sentence inside an outlined rectangle, so the box shows the text's
 * bounds.
 */
using System.Drawing;
using System.Windows.Forms;

public class DrawStringDemo : Form
{
     public DrawStringDemo ()
     {
          this.Text = "DrawString-Demo" ;
          this.BackColor = SystemColors.Window ;
          this.ClientSize = new Size (400, 150) ;
     }

     protected override void OnPaint (PaintEventArgs pea)
     {
          Graphics grfx = pea.Graphics ;

          Font font = new Font ("Arial", 12, FontStyle.Bold) ;
          Rectangle rect = new Rectangle (50, 50, 150, 70) ;
          string str = "The quick brown fox jumped of the lazy dog.";

          grfx.DrawRectangle (SystemPens.WindowText, rect) ;

          // Passing a rectangle makes DrawString wrap the text at word breaks and clip it to that
          // box.
          grfx.DrawString (str, font, SystemBrushes.WindowText, rect) ;
          // The font is created on every paint, so it is released here.
          font.Dispose () ;
     }
     static void Main ()
     {
          Application.Run (new DrawStringDemo ()) ;
     }
}
