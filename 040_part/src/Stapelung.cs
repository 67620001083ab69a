/*
 * Shows a window with three overlapping colored labels; clicking any label raises it above the
 * others so that its whole rectangle shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public class Stapelung : Form
{
    public Stapelung()
    {
        Text = "Stapelung";
        ClientSize = new Size(300, 150);

        Label lblRed = new Label();
        // All labels start at the top edge, so their horizontal ranges decide the overlap: red
        // spans 0–250, green 100–300 and blue 200–300.
        lblRed.Size = new Size(250, 75);
        lblRed.Left = 0;
        lblRed.BackColor = Color.Red;
        lblRed.Parent = this;
        lblRed.Click += PanelOnClick;

        Label lblGreen = new Label();
        lblGreen.Size = new Size(200, 100);
        lblGreen.Left = 100;
        lblGreen.BackColor = Color.Green;
        lblGreen.Parent = this;
        lblGreen.Click += PanelOnClick;

        Label lblBlue = new Label();
        lblBlue.Size = new Size(100, 150);
        lblBlue.Left = 200;
        lblBlue.BackColor = Color.Blue;
        lblBlue.Parent = this;
        lblBlue.Click += PanelOnClick;
    }

    /// <summary>
    /// All three labels share this handler, and sender is the label that was clicked.
    /// </summary>
    void PanelOnClick(Object sender, EventArgs e)
    {
        (sender as Control).BringToFront();
    }

    public static void Main()
    {
        Application.Run(new Stapelung());
    }
}
