/*
 * Prints the attributes declared directly on SomeClass, each with its index, and adds the level
 * when an attribute is a MyAttribute.
 */
using System;
using System.Reflection;

class Prog {
    static void Main() {
        Type T = typeof(SomeClass);
        Console.WriteLine("Benutzerdefinierte Attribute der Klasse " + T.FullName);
        // Passing false leaves out inherited attributes, and the array order need not match
        // declaration order.
        object[] A = T.GetCustomAttributes(false);
        for (int i = 0; i<A.Length; i++) {
            Console.Write(" i= " + i + " " + A[i]);
            if (A[i] is MyAttribute) Console.WriteLine(" (Level = " + (A[i] as MyAttribute).Level + ")");
            else Console.WriteLine();
        }
        Console.ReadLine();
    }
}
