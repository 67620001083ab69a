/// <summary>
/// Repeatedly subtracts 0.1 from 1, printing the step count and current value.
/// </summary>
class Endlos
{
    static void Main()
    {
        int i = 0;
        double d = 1;
        // Exact comparison: binary 0.1 is inexact, so after ten steps d is near zero but not zero.
        while (d != 0) {
            i++;
            d -= 0.1;
            System.Console.WriteLine("i = {0}, d = {1}", i, d);
        }
        System.Console.WriteLine("Fertig!");
    }
}
