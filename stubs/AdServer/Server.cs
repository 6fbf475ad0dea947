// Stand-in for the game's ad server: a small HTTP server on 127.0.0.1 that answers the banner, full-page and other
// ad requests in the formats AccessServer, FullpageAdRequest and MiscAdRequest parse, and prints each request.
// The game reaches it as its HTTP proxy (HTTP_PROXY=http://127.0.0.1:PORT), so its fixed ad host stays as it is.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AdServer {
	public static class Server {
		static int served;

		static void Main (string[] args) {
			Console.WriteLine ("ad server on 127.0.0.1:" + Start (int.Parse (args[0])));
			Thread.Sleep (Timeout.Infinite);
		}

		// Listens on the port (0 for a free one) and returns it; answer gives the body for a request's path.
		public static int Start (int port, Func<string, string> answer = null) {
			var listener = new TcpListener (IPAddress.Loopback, port);
			listener.Start ();
			Task.Run (async () => {
				while (true) _ = Serve (await listener.AcceptTcpClientAsync (), answer ?? Answer);
			});
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		static async Task Serve (TcpClient client, Func<string, string> answer) {
			using (client) {
				var stream = client.GetStream ();
				var reader = new StreamReader (stream);
				var target = new Uri (new Uri ("http://ads.example"), (await reader.ReadLineAsync ()).Split (' ')[1]);
				string line, userAgent = "(none)";
				while (!string.IsNullOrEmpty (line = await reader.ReadLineAsync ()))
					if (line.StartsWith ("User-Agent:", StringComparison.OrdinalIgnoreCase)) userAgent = line.Substring (11).Trim ();
				Console.WriteLine ("ad server: " + target.PathAndQuery + " User-Agent: " + userAgent);
				var body = Encoding.UTF8.GetBytes (answer (target.AbsolutePath));
				await stream.WriteAsync (Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
				await stream.WriteAsync (body);
			}
		}

		// Banners: TOP:::::LINK:::::SECONDS~~~~~BOTTOM:::::LINK:::::SECONDS; full page: PAGE:::::SECONDS; else nothing.
		static string Answer (string path) {
			int ad = Interlocked.Increment (ref served);
			switch (path.ToLowerInvariant ()) {
			case "/ads/androidhadsreqv1.aspx":
				return Ad ("top", ad) + "~~~~~" + Ad ("bottom", ad);
			case "/ads/fads.aspx":
				return Page ("full", ad) + ":::::30";
			default:
				return "";
			}
		}

		static string Ad (string kind, int ad) => Page (kind, ad) + ":::::" + Link (kind, ad) + ":::::30";

		static string Link (string kind, int ad) => "http://ads.example/click/" + kind + "/" + ad;

		static string Page (string kind, int ad) => "<html><body><a href=\"" + Link (kind, ad) + "\">" + kind + " ad " + ad + "</a></body></html>";
	}
}
