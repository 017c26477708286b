// Stand-in for the challenge server that src/Client_App/Program.cs connects to: it listens on
// 127.0.0.1:6000, greets each client with the text given on its command line, and keeps the
// connection open.
using System.Net;
using System.Net.Sockets;
using System.Text;

var listener = new TcpListener(IPAddress.Loopback, 6000);
listener.Start();
var clients = new List<Socket>();
while (true)
{
    var client = listener.AcceptSocket();
    client.Send(Encoding.ASCII.GetBytes(args[0]));
    clients.Add(client);
}
