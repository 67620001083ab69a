using System;
using System.Text;
using System.Net.Sockets;
using System.Threading;

class Dauersender
{
  static void Main()
	{
		// Empfangs- und Sendepuffser definieren
		char[] schreibstring = new char[10];
		byte[] schreibpuffer = new byte[10];
		byte[] lesepuffer = new byte[10]; 
		int base_digit = 48;
		Random zufallszahlenreferenz = new Random();
		TcpClient client = null;
		long sendungsnr = 0;

		Console.WriteLine("Dauersender/empfänger gestartet");

		try
		{
		client = new TcpClient("localhost", 13000);
		// Referenz auf Socket in Netword-Stream
		NetworkStream stream = client.GetStream();

		// Senden in Schleife
		while (true)
		{
		// Zufallzahlfolge erzeugen
			for (int i = 0; i < schreibstring.Length; i++)
			{
				  // 48 is the ASCII code of '0', so adding Next(10) (0 to 9) gives a digit
				  // character, e.g. 48 + 7 = 55, which is '7'.
				  schreibstring[i] = (char) (base_digit + zufallszahlenreferenz.Next(10));
			}

		// Nachricht in Bytes konvertieren, um ueber Netzwerk zu senden
		stream.Write(Encoding.ASCII.GetBytes(schreibstring),0,
		schreibpuffer.Length);

		// Empfang in Schleife
		Thread.Sleep(1000);
		if (stream.Read(lesepuffer,0,lesepuffer.Length) == 0) break;
		Console.WriteLine("Sendung " + (++sendungsnr) + ": " +
				Encoding.ASCII.GetString(lesepuffer));
		for (int i = 0; i < lesepuffer.Length; i++)
		{
			  // Clearing the buffer keeps bytes of an earlier reply from being printed again when
			  // the next Read returns fewer than 10 bytes.
			  lesepuffer[i] = 0;
		}
		}
		}
		catch (Exception e)
		{
		Console.WriteLine(e);
		Console.ReadLine();
		}
		finally
		{
		// The client is null when the connect failed, so Close is called only after it exists.
		if (client != null)
		client.Close();
		}
	}
}
