/*
 * Converts entered DM amounts to euros and cents in a loop, stopping on zero or negative input.
 */
using System;
class DM2EuroS
{
  static void Main() 
  {
    while (true)
    {
      Console.Write("DM-Betrag oder 0 zum Beenden: ");
      double betragDM;
      // read input from console
      betragDM = Convert.ToDouble(Console.ReadLine());
      betragDM /= 1.95583;
      if(betragDM <= 0) break;
      long euroGanzZ = (long)(betragDM);
      // Adding 0.5 rounds to the nearest cent; a fraction of 0.996 gives 100, which the next check
      // carries into euros.
      long euroCentZ = (long)((betragDM - euroGanzZ) * 100 + 0.5);
      if (euroCentZ >= 100)
      {
        euroGanzZ++;
        euroCentZ -= 100;
      }
      Console.WriteLine(euroGanzZ + " Euro und " + euroCentZ+ " Cent\n");
    }
  }
}
