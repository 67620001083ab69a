/// <summary>
/// Prints a greeting to the console, then waits for one input line before the program ends.
/// </summary>
internal class Hallo {
    private static void Main() {
        System.Console.WriteLine("Hallo Allerseits!");
        System.Console.ReadLine();
    }
}
