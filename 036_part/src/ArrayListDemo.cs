using System;
using System.Collections;

class ArrayListDemo
{
    static void Main()
    {
        // Einen ArrayList erzeugen
        ArrayList aListe = new ArrayList();

        // Eingabe der Bemerkungen: stoppt wenn die Länge = 0 ist
        // Sonst anfügen an den ArrayList
        Console.WriteLine("Was fällt Ihnen zu C#?\n");
        string bemerkung;
        while (true)
        {
            Console.Write(": ");
            bemerkung = Console.ReadLine();

            // ReadLine returns null at end of input, so a closed or redirected stdin also ends the
            // loop instead of adding null or looping forever.
            if (!string.IsNullOrEmpty(bemerkung))
                aListe.Add(bemerkung);
            else
                break;
        }

        // Ausgabe der Bemerkungen
        Console.WriteLine("\nIhre Anmerkungen:");
        for (int i = 0; i < aListe.Count; i++)
            Console.WriteLine(aListe[i]);

        // Keeps the console window open until Enter is pressed.
        Console.ReadLine();
    }
}
