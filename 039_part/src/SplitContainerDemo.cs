/*
 * Fills a window with a splitter whose two panels share one paint handler, which draws a blue
 * ellipse sized to the panel and labels it by checking which panel raised the event.
 */
using System.Drawing;
using System.Windows.Forms;

public class SplitContainerDemo : Form
{
     private SplitContainer sc;
     
     public SplitContainerDemo()
     {
          Text = "SplitContainer";
          ClientSize = new Size(300, 300);
          
          sc = new SplitContainer();
          sc.Parent = this;
          sc.Dock = DockStyle.Fill;
          sc.SplitterWidth = 7;
          sc.BorderStyle = BorderStyle.Fixed3D;
          
          sc.Panel1.Paint += PanelOnPaint;
          sc.Panel2.Paint += PanelOnPaint;
     }
     
     void PanelOnPaint(object sender, PaintEventArgs e)
     {
          Graphics grfx = e.Graphics;
          SplitterPanel panel = (SplitterPanel)sender;
          
          // The ellipse starts at (2,2) and is 7 pixels smaller than the panel each way, so a
          // 150-pixel-wide panel gets a 143-wide ellipse.
          grfx.FillEllipse(Brushes.CornflowerBlue, 2, 2, 
                    panel.Width - 7, panel.Height - 7);
          
          if (panel == sc.Panel1)
               grfx.DrawString("Panel1", Font, Brushes.White, 
                         panel.Width / 2 - 24, panel.Height / 2 - 5);
          else
               grfx.DrawString("Panel2", Font, Brushes.White, 
                         panel.Width / 2 - 24, panel.Height / 2 - 5);
     }
     
     public static void Main()
     {
          Application.Run(new SplitContainerDemo());
     }
}
