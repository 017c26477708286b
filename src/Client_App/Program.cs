using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;


namespace client_app
{
    /// <summary>
    /// Console client that connects to a challenge server on the local machine, prints its
    /// greeting, then loops forever without exiting.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // Returns the 16-byte MD5 digest of the ASCII form of the input; non-ASCII characters
            // become '?' before hashing.
            byte[] get_flag( string password)
            {
                MD5 md5Generator = MD5.Create();

                //we need to convert our password into an array of bytes, this is because the hashing function only
                //handles arrays of bytes
                byte[] encodedPassword = Encoding.ASCII.GetBytes(password);
                byte[] hashedPassword = md5Generator.ComputeHash(encodedPassword);
                return hashedPassword;
            }


            IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 6000);

            // Creation TCP/IP Socket using 
            // Socket Class Constructor 
            Socket senderSock = new Socket(AddressFamily.InterNetwork,
                     SocketType.Stream, ProtocolType.Tcp);


            // Use Connect() method to connect the socket 
            // with the endPoint.
            senderSock.Connect(ipEndPoint);

            // We use Receive method to store the  
            // received data into the byte array.
            Byte[] bytes_welcome = new Byte[1024];
            // Receive returns only what has arrived so far, at most 1024 bytes, so a longer or
            // split greeting may be cut short.
            int byteRecWelcome = senderSock.Receive(bytes_welcome);
            String welcometxt = Encoding.ASCII.GetString(bytes_welcome,0,byteRecWelcome);
            Console.WriteLine("From Server : {0}", welcometxt);
            bool use_password = false;
            while (true){
                if (use_password){
                    var curtime = DateTime.Now;
                    // The "hh" format is a 12-hour clock with no AM/PM marker, so 09:00 and 21:00
                    // give the same string and hash.
                    byte[] passwordmd5 = get_flag("PASSWORD_PLACEHOLDER" + curtime.ToString("yyyy-MM-dd hh:mm:ss"));
                    // Sends the raw 16 digest bytes with no length prefix or encoding.
                    senderSock.Send(passwordmd5);
                    
                    Byte[] bytes_login = new Byte[1024];
                    int byteRecLogin = senderSock.Receive(bytes_login);
                    Console.WriteLine(Encoding.ASCII.GetString(bytes_login,0,byteRecLogin));
                }
                

            }
             
        }
    }
}
