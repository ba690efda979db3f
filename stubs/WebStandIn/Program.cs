// Stand-in for the web host that the updater (002_DownloadITS) names, http://www.downloads.example/,
// which cannot be reached here. It is an HTTP proxy on 127.0.0.1: Mono's WebClient sends every
// http:// request to the proxy named in http_proxy, in absolute-URI form. The URL path is mapped to
// a file under the served folder (GET and HEAD; 404 when missing). At start it writes the updater's
// database parameter file into that folder, encrypted as AppShared.DecryptString expects.
//
// WebStandIn.exe <port> <folder> <sqlHost[,sqlPort]> <database> <user> <password>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace WebStandIn
{
    static class Program
    {
        // What FormDownload.SetParameter reads: DomainName + this path, decrypted with this key,
        // split on ',' (host, database, user, password; host "h,port" makes five fields).
        const string ParameterFile = "include/2ebb8b8b6b0e45ddbe691ae4fd5f832d1_2015_A.txt";
        const string ParameterKey = "<DECRYPTION_KEY>";

        static string root;

        static void Main(string[] args)
        {
            if (args.Length < 6)
            {
                Console.Error.WriteLine("usage: WebStandIn.exe <port> <folder> <sqlHost[,sqlPort]> <database> <user> <password>");
                Environment.Exit(2);
            }
            int port = int.Parse(args[0]);
            root = Path.GetFullPath(args[1]);

            string paraFile = Path.Combine(root, ParameterFile.Replace('/', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(paraFile));
            File.WriteAllText(paraFile, EncryptString(args[2] + "," + args[3] + "," + args[4] + "," + args[5], ParameterKey));

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        // Same as DownloadITS.AppShared.EncryptString: TripleDES (ECB, PKCS7) with the MD5 of the key, base64.
        static string EncryptString(string paraMessage, string encKey)
        {
            using (MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider())
            using (TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider())
            {
                tdes.Key = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(encKey));
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                byte[] toEncryptArray = Encoding.UTF8.GetBytes(paraMessage);
                return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length));
            }
        }

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string[] requestLine = (reader.ReadLine() ?? "").Split(' ');
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }   // headers are not needed
                    if (requestLine.Length < 2)
                        return;

                    string method = requestLine[0];
                    Uri uri = new Uri(new Uri("http://localhost/"), requestLine[1]);
                    string path = Path.Combine(root, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/').Replace('/', Path.DirectorySeparatorChar));

                    byte[] body = null;
                    string status;
                    if (method != "GET" && method != "HEAD")
                        status = "405 Method Not Allowed";
                    else if (!File.Exists(path))
                        status = "404 Not Found";
                    else
                    {
                        status = "200 OK";
                        body = File.ReadAllBytes(path);
                    }
                    Console.WriteLine(method + " " + requestLine[1] + " " + status);

                    string head = "HTTP/1.1 " + status + "\r\n" +
                                  "Content-Type: application/octet-stream\r\n" +
                                  "Content-Length: " + (body == null ? 0 : body.Length) + "\r\n" +
                                  "Connection: close\r\n\r\n";
                    byte[] headBytes = Encoding.ASCII.GetBytes(head);
                    stream.Write(headBytes, 0, headBytes.Length);
                    if (body != null && method == "GET")
                        stream.Write(body, 0, body.Length);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
        }
    }
}
