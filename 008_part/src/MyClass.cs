/*
 * Declares a deprecated class whose static method prints a greeting.
 */
using System;

/// <summary>
/// Code using MyClass gets a compiler warning with this message.
/// </summary>
[Obsolete("Benutzen Sie bitte MyNewClass")]
class MyClass
{
    public static void Tell()
    {
        Console.WriteLine("Hallo!");
    }
}
