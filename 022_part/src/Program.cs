/*
 * Connects to a TCP server on localhost port 13000, reads one reply of up to 48 bytes, prints it
 * as ASCII text and waits for Enter before closing.
 */
using System;
using System.Net.Sockets;

class TcpClientDemo {
	static void Main() {
		try {
			TcpClient MeinTcpClient = new TcpClient("localhost", 13000);
			NetworkStream Stream = MeinTcpClient.GetStream();
			byte[] ReadBuffer = new byte[48];

			// With no data within 1000 ms, Read throws, and the catch below prints the exception.
			Stream.ReadTimeout = 1000;

			// One Read may return only part of the reply, and anything past 48 bytes is never
			// read.
			int AnzahlEmpfangen = Stream.Read(ReadBuffer, 0, ReadBuffer.Length);

			// Empfangenes Array in String wandeln
			string DatumUndZeit = System.Text.Encoding.ASCII.GetString(ReadBuffer, 0, AnzahlEmpfangen);

			Console.WriteLine("Datum und Zeit von {0}: {1}", "localhost", DatumUndZeit);

			Console.ReadLine();

			MeinTcpClient.Close();
			
		} catch(Exception e) {
			Console.WriteLine(e);
			Console.ReadLine();
		}
	}
}
