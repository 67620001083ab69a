using System;

class Prog
{
    static void Main()
    {
        // GetCustomAttributes(false) skips inherited attributes, so only marks placed directly on
        // MyClass are reported.
        Type Current = typeof(MyClass);


        //Alle Attribute durchgehen
        foreach (Attribute attrib in Current.GetCustomAttributes(false))
        {
            //Überprüfen, ob es sich um das ObsoleteAttribute handelt
            if (attrib is ObsoleteAttribute)
            {
                //Attribut ausgeben
                Console.WriteLine("MyClass ist obsolet");
                // Message prints the text given in the Obsolete constructor.
                Console.WriteLine((attrib as ObsoleteAttribute).Message);
            }
        }
        // Keeps the console window open until Enter is pressed.
        Console.ReadLine();
    }
}
