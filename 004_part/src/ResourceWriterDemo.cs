/*
 * Packs a title string and two bitmaps read from disk into mpc.resources under named keys.
 */
using System;
using System.Drawing;
using System.Resources;

class ResourceWriterDemo{
	static void Main(){
		ResourceWriter reswriter = new ResourceWriter("mpc.resources");

		reswriter.AddResource("TitelText", "Multi Purpose Counter");
                reswriter.AddResource("Count", new Bitmap("count.bmp"));
                reswriter.AddResource("Reset", new Bitmap("reset.bmp"));

		Console.WriteLine("Fertig!");
		Console.ReadLine();
		// The resources are only written to the file here, so it stays unfinished until Enter is
		// pressed.
		reswriter.Close();
	}
}
