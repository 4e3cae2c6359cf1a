// Stand-in for the game maker's ad server (ads.example:19494), which is not here. On 127.0.0.1 it
// answers myads.ashx with the XML list of the ads in its data folder (ads.xml, as XmlUtil writes a
// List<Ads>) and serves their images (blank placeholder JPEGs). The game reaches it through
// http_proxy=http://127.0.0.1:19494, so its own URL stays as written.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public static class AdsServer
{
	public static void Main()
	{
		int port = Start(19494, Path.Combine(AppContext.BaseDirectory, "data"));
		Console.WriteLine($"ad server stand-in on 127.0.0.1:{port}; start the game with http_proxy=http://127.0.0.1:{port}");
		Thread.Sleep(Timeout.Infinite);
	}

	// Port 0 takes a free one; returns the port it listens on.
	public static int Start(int port, string dataFolder)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(async () =>
		{
			while (true)
			{
				TcpClient client = await listener.AcceptTcpClientAsync();
				_ = Task.Run(() => Answer(client, dataFolder));
			}
		});
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	// A proxied request names the whole URL, a direct one only its path.
	static void Answer(TcpClient client, string dataFolder)
	{
		using (client)
		{
			NetworkStream stream = client.GetStream();
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string target = reader.ReadLine()?.Split(' ')[1] ?? "/";
			while (!string.IsNullOrEmpty(reader.ReadLine())) { }
			string path = new Uri(new Uri("http://ads.example:19494/"), target).AbsolutePath;
			string file = Path.Combine(dataFolder, path == "/myads.ashx" ? "ads.xml" : Path.GetFileName(path));
			bool found = File.Exists(file);
			byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("not found");
			string type = file.EndsWith(".jpg") ? "image/jpeg" : "text/xml; charset=utf-8";
			string head = $"HTTP/1.1 {(found ? "200 OK" : "404 Not Found")}\r\nContent-Type: {type}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n";
			stream.Write(Encoding.ASCII.GetBytes(head));
			stream.Write(body);
		}
	}
}
