/*
 * Reads one character and prints its 16-bit UTF-16 code in binary, highest bit first.
 */
using System;
class CBit{
	static void Main(){
		Console.Write("Zeichen: ");
		// Convert.ToChar throws unless the line holds exactly one character.
		char Zeichen = Convert.ToChar(Console.ReadLine());
		Console.Write("Unicode: ");
		int i=15;
		while(i>=0){
			if((((1 << i) & Zeichen) == 0))Console.Write("0");
				else Console.Write("1");
			i--;
		}
		Console.ReadLine();
	}
}
