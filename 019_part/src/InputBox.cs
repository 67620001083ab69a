/*
 * Prompts for a number in a dialog, then shows it in a message box.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;

class InputBox {
   static void Main() {
      // Non-numeric text makes Convert.ToInt32 throw.
      int input=Convert.ToInt32(Interaction.InputBox("Ihre Lieblingszahl?", "InputBox"));
      MessageBox.Show("Verstanden: "+input);                       
   }   
}
