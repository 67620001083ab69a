/*
 * Computes base-2 logarithms from natural logs, and throws for a non-positive argument instead of
 * returning.
 */
using System;

class DuaLog
{
  static double Log2(double arg)
  {
    if (arg > 0.0)
      return Math.Log(arg) / Math.Log(2.0);
    else
      throw new ArgumentOutOfRangeException("arg", "Log2-Argument must be GT 0");
  }

  static void Main()
  {
    double x = Log2(8);
    double y = Log2(-1);
    Console.WriteLine(x * y);
    Console.ReadLine();
  }
}
