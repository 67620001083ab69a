internal class Prog
{
    static void Main()
    {
		// Math.Pow returns a double, so 8 prints without decimals.
		System.Console.WriteLine(System.Math.Pow(2d, 3d));
		System.Console.ReadLine(); // vermeidet, dass sich die Konsole beim Starten von außerhalb von VS schließt
    }
}
