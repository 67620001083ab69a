/*
 * Connects to localhost port 13000, reads one reply of at most 48 bytes as ASCII and prints it as
 * the date and time.
 */
using System;

class TcpListenerDemo {
	static void Main() {
		try {
			System.Net.Sockets.TcpClient client = new System.Net.Sockets.TcpClient("localhost", 13000);

			System.Net.Sockets.NetworkStream netstream = client.GetStream();

			byte[] buffer = new byte[48];
			netstream.ReadTimeout = 1000;
			// Waits at most 1000 ms for data; a timeout throws into the catch below.
			int iBytesRead = netstream.Read(buffer, 0, buffer.Length);

			String sRecv = System.Text.Encoding.ASCII.GetString(buffer, 0, iBytesRead);

			Console.WriteLine ("Datum und Zeit von {0}: {1}", "localhost", sRecv);
			Console.ReadLine ();

			client.Close ();
		} catch(Exception e) {
			Console.WriteLine (e);
			Console.ReadLine ();
		}
	}
}
