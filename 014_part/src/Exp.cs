/// <summary>
/// Reads a number from the console, parsed in the current culture, prints e raised to it, then
/// waits for Enter before exiting.
/// </summary>
internal class Exp
{
    private static void Main()
    {
        System.Console.Write("Argument: ");
        double x = System.Convert.ToDouble(System.Console.ReadLine());
        System.Console.WriteLine("exp(" + x + ") = " + System.Math.Exp(x));
        System.Console.WriteLine("\nDrücken Sie die Enter-Taste zum Beenden.");
        System.Console.ReadLine();
    }
}
