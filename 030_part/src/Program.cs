/*
 * Times 10,000 one-character appends, first by string concatenation and then with a StringBuilder,
 * and prints each elapsed time in milliseconds.
 */
using System;
using System.Linq;
using System.Text;

class Prog
{
    static void Main()
    {
        string s = "*";
        long before = DateTime.Now.Ticks;
        for (int i = 0; i < 10000; i++)
        {
            // Strings are immutable, so each += builds a new string and copies every character so
            // far.
            s += "*";
        }
        long time = DateTime.Now.Ticks - before;
        // Ticks are 100-nanosecond units, so dividing by 10000.0 gives milliseconds: 150000 ticks
        // print as 15.
        Console.WriteLine("Zeit für String-Manipulation:\t\t" + time / 10000.0);

        StringBuilder sb = new StringBuilder("*");
        before = DateTime.Now.Ticks;
        for (int i = 0; i < 10000; i++)
        {
            sb.Append("*");
        }

        time = DateTime.Now.Ticks - before;
        Console.WriteLine("Zeit für StringBuilder-Manipulation:\t" + time / 10000.0);
        Console.ReadLine();            
    }
}
