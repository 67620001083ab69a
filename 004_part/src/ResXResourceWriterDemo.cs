/*
 * Builds a .resx file from one title string and two bitmaps read from disk, then waits for Enter.
 */
using System;
using System.Resources;
using System.Drawing;
class ResXResourceWriterDemo
{
   static void Main()
   {
      ResXResourceWriter rr = new ResXResourceWriter("mpc.resx");
      rr.AddResource("TitelText", "Multi Purpose Counter");
      rr.AddResource("Count", new Bitmap("count.bmp"));
      rr.AddResource("Reset", new Bitmap("reset.bmp"));

      Console.WriteLine("Fertig!");
      Console.ReadLine();
      // Close writes the added resources to mpc.resx, so the file appears only after Enter is
      // pressed.
      rr.Close();
   }
}
