using System;                               

class AutoFlushDemo
{
   static void Main()
   {
      long timeBefore;  
      System.IO.StreamWriter outputFile;        

      int i;	

      // DateTime ticks are 100 ns each, so dividing the difference by 10000.0 gives milliseconds,
      // e.g. 52,000,000 ticks is 5200 ms.
      timeBefore = System.DateTime.Now.Ticks;

      // Datei demo.txt wird zum Schreiben geoeffnet
      outputFile = new System.IO.StreamWriter("demo.txt");

      // 1 bis 29999 jew einzelne Zeile schreiben
      for (i = 1;i < 30000;i++)
      {
         outputFile.WriteLine(i);
      }

      // Schliessen, flusht dabei den restlichen Puffer
      outputFile.Close();

      // Zeitangaben ausgeben
      Console.WriteLine("Zeit: " + ((System.DateTime.Now.Ticks - timeBefore)/ (10000.0 )) + " Millisek.");
 
	  // Keeps the console window open until Enter is pressed.
	  Console.ReadLine();

   }
}
