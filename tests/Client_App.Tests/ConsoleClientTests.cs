/*
 * End-to-end check of the console client: the test acts as the server on loopback port 6000, runs
 * Program.cs with dotnet run, and expects its greeting echoed with a prefix on the first output
 * line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

public class ConsoleClientTests
{
    [Fact]
    public async Task PrintsTheServersGreeting()
    {
        // Started before the client so that the client's connection attempt is not refused.
        var listener = new TcpListener(IPAddress.Loopback, 6000);
        listener.Start();
        var program = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../src/Client_App/Program.cs"));
        var client = Process.Start(new ProcessStartInfo("dotnet", ["run", "--file", program]) { RedirectStandardOutput = true });
        try
        {
            using var server = await listener.AcceptSocketAsync().WaitAsync(TimeSpan.FromMinutes(2));
            server.Send(Encoding.ASCII.GetBytes("Welcome"));
            Assert.Equal("From Server : Welcome", await client.StandardOutput.ReadLineAsync());
        }
        finally
        {
            // Kills the whole tree because dotnet run launches the program as a child process.
            client.Kill(entireProcessTree: true);
            listener.Stop();
        }
    }
}
