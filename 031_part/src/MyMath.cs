/// <summary>
/// Computes a factorial recursively as a double, multiplying down to base case 1.
/// </summary>
public class MyMath
{
    public static double Fakul(int arg)
   {
      if (arg==1) return 1;
      else return  arg * Fakul(arg-1);
   }
}
