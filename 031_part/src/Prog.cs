/// <summary>
/// Reads an integer, prints its factorial only when positive, then waits for Enter before exiting.
/// </summary>
class Prog 
{
   public static void Main()
   {
      System.Console.Write("Argument: ");
      int i = System.Convert.ToInt32 (System.Console.ReadLine());
      if (i>0) System.Console.WriteLine ("Fakultät: "+MyMath.Fakul (i));
      System.Console.WriteLine("\nBeenden mit Enter");
      System.Console.ReadLine();
   }
}
