class NullRefExcept
{
     static void Main()
    {
        //Without try catch
        int[] array = new int[5];
        array = null;
        // Throws NullReferenceException; with nothing catching it, the program terminates.
        array[0] = 1;
    }
}
