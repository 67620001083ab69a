/*
 * Opens each windowed program inside the test process by loading its exe and calling its entry
 * point. A WinForms timer, ticking on the message loop that Main starts, passes the newest open
 * form to a step callback. Once a step returns true, all forms are closed, which ends Main. Tests
 * either paint the form into a bitmap and check pixels at fixed client coordinates, or drive its
 * controls and read back what it shows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Runs a window's own Main under Xvfb; a timer hands the open forms to the test.
public class WindowTests
{
    static void RunMain(string name, Func<Form, bool> step)
    {
        // The current directory is process-wide and stays changed after the test, so that each
        // program finds its files by relative names in its part folder.
        Environment.CurrentDirectory = Programs.Dir(name);
        Assembly program = Assembly.LoadFrom(Programs.Exe(name));
        // Each tick runs on the UI thread, so step may touch the forms directly. 50 ticks of 200
        // ms give a window about ten seconds to appear before the assertion fails.
        var timer = new Timer { Interval = 200 };
        int ticks = 0;
        timer.Tick += (sender, e) => {
            Assert.True(++ticks < 50, name + " showed no window");
            Form[] open = Application.OpenForms.Cast<Form>().ToArray();
            // The newest form is last in OpenForms. A step that returns false keeps the timer
            // running, so a later tick can see the next form.
            if (open.Length == 0 || !step(open[open.Length - 1])) return;
            timer.Stop();
            foreach (Form f in open) f.Close();
        };
        timer.Start();
        // Passing no arguments fits only a Main without parameters, since Invoke needs one
        // argument per parameter.
        try { program.EntryPoint.Invoke(null, null); }
        finally { timer.Dispose(); }
    }

    static Bitmap Paint(Control control)
    {
        // The bitmap covers the client area, so every coordinate the tests check is relative to
        // the client area's top left.
        var bitmap = new Bitmap(control.ClientSize.Width, control.ClientSize.Height);
        control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
        return bitmap;
    }

    static Bitmap Painted(string name)
    {
        Bitmap bitmap = null;
        RunMain(name, form => { bitmap = Paint(form); return true; });
        return bitmap;
    }

    /// <summary>
    /// This is the value of Color.Green. Colors are compared by ToArgb throughout, because Color
    /// equality also compares names, and Color.Green does not equal FromArgb(0, 128, 0).
    /// </summary>
    static readonly Color Land = Color.FromArgb(0, 128, 0);

    static void AssertPixels(Bitmap bitmap, Color color, params int[] xy)
    {
        // The coordinates come in x,y pairs, and an odd count reads past the end. The failure
        // message names the colour actually found.
        for (int i = 0; i < xy.Length; i += 2)
            Assert.True(bitmap.GetPixel(xy[i], xy[i + 1]).ToArgb() == color.ToArgb(),
                "(" + xy[i] + "," + xy[i + 1] + ") is " + bitmap.GetPixel(xy[i], xy[i + 1]) + ", not " + color);
    }

    static void AssertNotPixels(Bitmap bitmap, Color color, params int[] xy)
    {
        for (int i = 0; i < xy.Length; i += 2)
            Assert.NotEqual(color.ToArgb(), bitmap.GetPixel(xy[i], xy[i + 1]).ToArgb());
    }

    [Fact]
    public void ClippingDrawsLandOnlyInsideTheKeyhole()
    {
        Bitmap b = Painted("001_Clipping");
        AssertPixels(b, Land, 250, 150, 250, 270);
        AssertNotPixels(b, Land, 110, 60, 120, 250, 250, 280);
        AssertPixels(b, Color.Black, 250, 350);
    }

    [Fact]
    public void LinienDrawsAThickPolyline()
    {
        Bitmap b = Painted("003_Linien");
        AssertPixels(b, Color.Black, 10, 55, 55, 100, 105, 75);
        AssertNotPixels(b, Color.Black, 55, 55);
    }

    [Fact]
    public void FigurenFillsAndOutlinesThePath()
    {
        Bitmap b = Painted("009_Figuren");
        AssertPixels(b, Color.BurlyWood, 220, 150);
        AssertPixels(b, Color.Black, 100, 150, 190, 175);
    }

    [Fact]
    public void SternFillsTheCentreToo()
    {
        Bitmap b = Painted("010_Stern");
        AssertPixels(b, Color.MediumSeaGreen, 180, 180, 180, 40);
        AssertNotPixels(b, Color.MediumSeaGreen, 60, 60);
    }

    [Fact]
    public void PenDemoAlignsCenterAndInset()
    {
        Bitmap b = Painted("011_PenDemo");
        AssertPixels(b, Color.Yellow, 45, 100, 55, 100, 205, 100);
        AssertPixels(b, Color.Black, 50, 100, 200, 100);
    }

    [Fact]
    public void SplinesPassesThroughItsPoints()
    {
        Bitmap b = Painted("016_Splines");
        AssertPixels(b, Color.Black, 50, 70, 100, 100, 100, 200, 250, 50);
        AssertNotPixels(b, Color.Black, 200, 200);
    }

    [Fact]
    public void DrawStringWrapsInsideTheFrame()
    {
        Bitmap b = Painted("018_DrawStringDemo");
        AssertPixels(b, SystemColors.WindowText, 50, 80, 200, 80, 120, 50, 120, 120);
        // ink counts the dark pixels, with brightness below 0.5, in the half-open rectangle
        // [x0,x1)×[y0,y1). The first two calls require text on two lines inside the frame, and the
        // third requires none right of x = 202.
        Func<int, int, int, int, int> ink = (x0, y0, x1, y1) =>
            Enumerable.Range(x0, x1 - x0).Sum(x => Enumerable.Range(y0, y1 - y0).Count(y => b.GetPixel(x, y).GetBrightness() < 0.5f));
        Assert.True(ink(52, 52, 198, 70) > 20);
        Assert.True(ink(52, 72, 198, 90) > 20);
        Assert.Equal(0, ink(202, 40, 400, 150));
    }

    [Fact]
    public void InputBoxShowsTheNumberBack()
    {
        string shown = null;
        RunMain("019_InputBox", form => {
            TextBox box = form.Controls.OfType<TextBox>().FirstOrDefault();
            if (box != null) {
                box.Text = "42";
                // After the click, the step returns false so that the timer waits for the next
                // form, which has no TextBox and takes the other branch.
                form.AcceptButton.PerformClick();
                return false;
            }
            // The text is read from the private field msgbox_text of the form shown after the
            // input form.
            shown = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            return true;
        });
        Assert.Equal("Verstanden: 42", shown);
    }

    [Fact]
    public void PointAndSizeDrawsDiagonalAndCircles()
    {
        Bitmap b = Painted("020_PointAndSize");
        AssertPixels(b, Color.Black, 100, 100, 5, 0, 33, 40, 145, 160);
        AssertNotPixels(b, Color.Black, 150, 50);
    }

    [Fact]
    public void BrushDemoLetsTheLineShowThrough()
    {
        Bitmap b = Painted("023_BrushDemo");
        AssertPixels(b, Color.Blue, 25, 75);
        Color mixed = b.GetPixel(140, 75);
        // The pixel must be mostly blue, between 150 and 250, with some green and almost no red,
        // so it is neither pure line colour nor pure brush colour.
        Assert.True(mixed.B > 150 && mixed.B < 250 && mixed.G > 20 && mixed.R < 20, mixed.ToString());
    }

    [Fact]
    public void GuiEinstiegShowsItsTitle()
    {
        string title = null;
        RunMain("026_GuiEinstieg", form => { title = form.Text; return true; });
        Assert.Equal("WinForms-Einstieg", title);
    }

    [Fact]
    public void BitmapDemoDrawsPlainAndWideCopy()
    {
        Bitmap b = Painted("034_BitmapDemo");
        AssertPixels(b, Land, 15, 15, 205, 155, 285, 15, 575, 155);
        AssertNotPixels(b, Land, 215, 100, 585, 100, 300, 165);
    }

    [Fact]
    public void KollisionStatusBarCoversTheDiagonal()
    {
        RunMain("035_Kollision", form => {
            Bitmap b = Paint(form);
            AssertPixels(b, Color.Black, form.ClientSize.Width / 2, form.ClientSize.Height / 2);
            StatusBar bar = form.Controls.OfType<StatusBar>().Single();
            Assert.Equal("Eine Statuszeile belegt Platz im Klientenbereich!", bar.Text);
            // The bar's bottom must equal the client height, so the bar sits inside the client
            // area.
            Assert.Equal(form.ClientSize.Height, bar.Bottom);
            return true;
        });
    }

    [Fact]
    public void FlaechenLeavesTheLastQuarterOpen()
    {
        Bitmap b = Painted("037_Flaechen");
        AssertPixels(b, Color.Aquamarine, 160, 160, 60, 160, 60, 60);
        AssertNotPixels(b, Color.Aquamarine, 160, 60);
        AssertPixels(b, Color.Black, 208, 110);
    }

    [Fact]
    public void SchluessellochOutlinesTheKeyhole()
    {
        Bitmap b = Painted("038_Schluesselloch");
        AssertPixels(b, Color.Black, 250, 350, 250, 57);
        AssertNotPixels(b, Color.Black, 250, 150);
    }

    [Fact]
    public void SplitContainerPaintsBothPanels()
    {
        RunMain("039_SplitContainerDemo", form => {
            SplitContainer sc = form.Controls.OfType<SplitContainer>().Single();
            foreach (SplitterPanel panel in new[] { sc.Panel1, sc.Panel2 }) {
                Bitmap b = Paint(panel);
                AssertPixels(b, Color.CornflowerBlue, panel.Width / 2, panel.Height / 4);
                // One of 40 pixels in a row centred on the panel, two pixels below its middle,
                // must be white.
                Assert.Contains(Enumerable.Range(0, 40).Select(x => b.GetPixel(panel.Width / 2 - 24 + x, panel.Height / 2 + 2).ToArgb()), c => c == Color.White.ToArgb());
            }
            return true;
        });
    }

    [Fact]
    public void StapelungBringsTheClickedLabelToTheFront()
    {
        RunMain("040_Stapelung", form => {
            // OnClick is protected, so it is called by reflection to raise Click without a mouse.
            MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            var at = new Point(220, 30);
            Assert.Equal(Color.Red, form.GetChildAtPoint(at).BackColor);
            // The labels are clicked from the last in Controls to the first, and after each click
            // the clicked one must be the child found at (220, 30).
            foreach (Label label in form.Controls.OfType<Label>().Reverse().ToArray()) {
                click.Invoke(label, new object[] { EventArgs.Empty });
                Assert.Same(label, form.GetChildAtPoint(at));
            }
            return true;
        });
    }
}
