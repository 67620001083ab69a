/*
 * Writes an int, a double and a string to demo.bin, then reopens the file and prints the three
 * values.
 */
using System;
using System.IO;
class BinWrtRd
{ static void Main()
{ // Schreiben auf eine Binaerdatei
 FileStream SrcStream = new FileStream("demo.bin", FileMode.Create);
 BinaryWriter Writer = new BinaryWriter(SrcStream);
 Writer.Write(4711);
 Writer.Write(3.1415926);
 Writer.Write("Nicht übel");
 // Closing flushes the written data to the file before it is reopened for reading.
 Writer.Close();
 // Lesen von Binaerdatei
 FileStream DestStream = new FileStream("demo.bin", FileMode.Open, FileAccess.Read);
 BinaryReader Reader = new BinaryReader(DestStream);
 // Reads must follow the write order and types exactly.
 Console.WriteLine(Reader.ReadInt32() + "\n"
 + Reader.ReadDouble() + "\n"
 + Reader.ReadString());
 Console.ReadLine();
 }
}
