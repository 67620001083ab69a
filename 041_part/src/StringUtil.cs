/*
 * Prints text to the console wrapped greedily to a column width, splitting on the delimiter
 * characters and cutting any word longer than the width into width-sized pieces. The shorter
 * overloads supply the default delimiters and width.
 */
using System;
using System.Text;

public static class StringUtil
{
  const int NCOLDEF = 72; // default no of columns
  const string DELIMDEF = " \t\n";

  // Line wrap text in length ncol columns
  public static void WrapLine(string text, string delim, int ncol)
  {
    // At width zero the chunking branch would never shorten a word, so the loop would not end.
    if (ncol < 1)
      ncol = 1;

    int iposNeg = delim.IndexOf( "-" );
    int iposPos = delim.IndexOf( " " );
    // When both space and hyphen are delimiters, a space is put after each hyphen and the hyphen
    // is no longer a delimiter, so "Schmal-Zeile," splits into "Schmal-" and "Zeile," and keeps
    // its hyphen.
    if (iposNeg >= 0 && iposPos >= 0)
	{
      text = text.Replace( "-", "- " );
      delim = delim.Remove( iposNeg, 1 );
    }

    string[] words = text.Split(delim.ToCharArray());
    StringBuilder sb = new StringBuilder();
    for (int i = 0; i < words.Length; i++)
	{
      string word = words[i];
      while (true)
	  {
        // The buffer ends with a space after each word, and that space counts toward the width.
        if (sb.Length + word.Length <= ncol)
	    {
          sb.Append(word);
          sb.Append(" ");
          break;
	    }
        else
	    if (sb.Length > 0)
	    {
          Console.WriteLine(sb.ToString().TrimStart(null));
          sb.Remove(0, sb.Length);
	    }
        else
	    {
	      // Reached only with an empty buffer: a 10-letter word at width 8 prints 8 letters, then
	      // the loop retries the last 2.
	      Console.WriteLine(word.Substring(0, ncol));
	      word = word.Substring(ncol, word.Length - ncol);
	    }
	  }
    }
    Console.WriteLine(sb.ToString().TrimStart(null));
  }
  // Line wrap text with default delimiters in ncol columns
  public static void WrapLine(string text, int ncol)
  {
    WrapLine(text, DELIMDEF, ncol);
  }
  // Line wrap text in default no of columns = 72
  public static void WrapLine(string text)
  {
    WrapLine(text, DELIMDEF, NCOLDEF);
  }
}

class StringUtilTest
{
  static void Main()
  {
    string text = "Dieser Satz passt nicht in eine Schmal-Zeile, " +
      "die nur wenige Spalten umfasst.";
	StringUtil.WrapLine(text, " -", 40);
	Console.WriteLine();
	StringUtil.WrapLine(text, 40);
	Console.WriteLine();
	StringUtil.WrapLine(text);
	Console.WriteLine();

	StringUtil.WrapLine(text, 8); // Test-Malusfall
	Console.ReadLine();
  }
}
