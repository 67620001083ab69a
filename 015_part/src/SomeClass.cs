/*
 * Sample class marked Obsolete and, through the My shorthand, MyAttribute with level 13.
 */
using System;

[Obsolete("Useless class")]
[My (13)]
class SomeClass {
    public string Dummy { get { return "Dummy"; } }
}
