/*
 * Prints a greeting and a number from 1 to 100 derived from the first and last names given on the
 * command line.
 */
using System;

class PerZuf
{
    static void Main(string[] args)
    {
        if (args.Length < 2)
            Console.WriteLine("\a"+"Bitte Vor- und Zunamen angeben.");
        else
        {
            int vornam = args[0].ToUpper()[0];
            int     zuname = args[1].ToUpper()[args[1].Length-1];

            // The seed sums both uppercase character codes, e.g. 'A' (65) plus 'N' (78) gives 143,
            // so the same names give the same number.
            Random rand = new Random(vornam + zuname);
            Console.WriteLine("Hallo " + args[0] + " " + args[1] + ",\n");
            Console.WriteLine("vertrauen Sie der Zahl {0}!\n\nBeenden mit Enter",rand.Next(100)+1);
            Console.ReadLine();
        }
    }
}
