/*
 * Runs the network programs against servers started by shell commands from Root. WithServer starts
 * a server, blocks until it prints a line, hands its process to the test and kills it even when
 * the test fails. The tests check the client's output and, for the CGI post, the request line the
 * server logs.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The programs that talk to a server, each against the server that the README starts for it.
public class ServerTests
{
    // Starts a server by the README's command, waits for its first line, which it prints once it
    // listens, runs the test and stops the server.
    static void WithServer(string command, Action<Process> test)
    {
        // exec makes the shell replace itself with the server, so Kill stops the server and not
        // only sh. 2>&1 merges standard error into the read stream, so socat's -d -d messages,
        // which it writes to standard error, count as the first line.
        using (Process server = Process.Start(new ProcessStartInfo("sh", "-c \"exec " + command + " 2>&1\"") {
            WorkingDirectory = Programs.Root, UseShellExecute = false, RedirectStandardOutput = true })) {
            try {
                Assert.NotNull(server.StandardOutput.ReadLine());
                test(server);
            } finally {
                server.Kill();
            }
        }
    }

    [Fact]
    public void DauersenderGetsItsDigitsBack()
    {
        WithServer("socat -d -d TCP-LISTEN:13000,bind=127.0.0.1,reuseaddr,fork EXEC:cat", server => {
            using (Process p = Programs.Start("002_Dauersender")) {
                try {
                    Assert.Equal("Dauersender/empfänger gestartet", p.StandardOutput.ReadLine());
                    Assert.Matches(@"^Sendung 1: \d{10}$", p.StandardOutput.ReadLine());
                    Assert.Matches(@"^Sendung 2: \d{10}$", p.StandardOutput.ReadLine());
                } finally {
                    p.Kill();
                }
            }
        });
    }

    [Theory]
    [InlineData("022_TcpClientDemo")]
    [InlineData("022_TcpListenerDemo")]
    public void TcpClientsPrintTheServersDateAndTime(string name)
    {
        // Before any server runs, the program must fail to connect, which shows nothing else is
        // listening on port 13000.
        Assert.Contains("System.Net.Sockets.SocketException", Programs.Run(name, ""));
        WithServer("socat -d -d TCP-LISTEN:13000,bind=127.0.0.1,reuseaddr,fork SYSTEM:date", server =>
            Assert.Matches(@"^Datum und Zeit von localhost: \w.* \d\d:\d\d:\d\d .*" + DateTime.Now.Year + "\n\n$", Programs.Run(name, "\n")));
    }

    [Fact]
    public void CgiPostGetsTheNamesBack()
    {
        WithServer("mono stubs/bin/CgiServer.exe 8017", server => {
            string output = Programs.Run("017_CgiPost", "Jürgen\nvon Weiß\n\n", "", "http_proxy=http://127.0.0.1:8017");
            Assert.EndsWith("\nAntwort :\nvorname=Jürgen\nnachname=von Weiß\n\n", output);
            // The request line carries the full URL because the client sends it through the proxy.
            Assert.Equal("POST http://www.cgi-server.example/cgi-bin/survey/example/cgi.pl HTTP/1.1", server.StandardOutput.ReadLine());
        });
    }

    [Fact]
    public void DataReaderDemoListsTheCustomers()
    {
        WithServer("mono stubs/bin/SqlServer.exe", server => {
            string output = Programs.Run("033_DataReaderDemo", "\n", "", "NTLM_USER_FILE=" + Path.Combine(Programs.Root, "stubs", "ntlm_user"));
            Assert.Equal(File.ReadAllText(Path.Combine(Programs.Root, "stubs", "Customers.txt")), output);
        });
    }
}
