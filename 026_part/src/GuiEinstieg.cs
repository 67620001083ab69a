/*
 * Shows one empty, titled window as the whole program.
 */
using System.Windows.Forms;

class GuiEinstieg : Form {
    static void Main() {
        GuiEinstieg fenster = new GuiEinstieg();
        fenster.Text = "WinForms-Einstieg";
        // Returns only after this window is closed, which ends the program.
        Application.Run(fenster);
    }
}
