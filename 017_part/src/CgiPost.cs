/*
 * Reads a first and last name from the console, posts them as form fields to a CGI script, then
 * URL-decodes and prints the reply.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Web;
using System.Net;

// ****************************************
// *** Parameteruebergabe per POST       ***
// *** POST-Kommunikation mit CGI-Server ***
// ****************************************

class CgiPost {

  static void Main () {

    NameValueCollection values = new NameValueCollection ();

    Console.WriteLine
      ("Geben Sie bitte Ihren Vornamen an");
    Console.Write ("Vorname: ");
    string vorname = Console.ReadLine ();

    Console.WriteLine
      ("Geben Sie bitte Ihren Nachnamen an");
    Console.Write ("Nachname: ");
    string nachname = Console.ReadLine ();

    // The keys become the form field names the script receives.
    values.Add ("vorname", vorname);
    values.Add ("nachname", nachname);

    Console.WriteLine ("\nAnforderung wird \u00FCbertragen ...");

    WebClient webClient = new WebClient ();

    // Without a method argument, UploadValues sends a POST with url-encoded fields and blocks
    // until the reply arrives.
    byte [] cgiBytes =
      webClient.UploadValues
        ("http://www.cgi-server.example/cgi-bin/survey/example/cgi.pl",
         values);

    // The reply is decoded as UTF-8, the same encoding UploadValues uses for the names.
    string cgiResponse =
      HttpUtility.UrlDecode (cgiBytes, Encoding.UTF8);
    Console.WriteLine ("\nAntwort :\n{0}", 
                       cgiResponse);

    // Waits for Enter so the reply stays visible.
    Console.ReadLine ();
  }

}
