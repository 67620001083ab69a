/*
 * Computes base-2 logarithms of 8 and -1, then prints their product.
 */
using System;

internal class DuaLog
{
    private static double Log2(double arg)
    {
        return Math.Log(arg) / Math.Log(2.0);
    }

    private static void Main()
    {
        double logOfEight = Log2(8.0);
        // Math.Log of a negative number returns NaN, so this value and the printed product are
        // NaN.
        double logOfMinusOne = Log2(-1.0);
        Console.WriteLine(logOfEight * logOfMinusOne);
        Console.ReadLine();
    }
}
