// Stand-in for the game's servers (CDN/GM web server and game server), on 127.0.0.1 only.
// HTTP: serves the files of a folder. Game server: answers each request code with the reply
// frames its replies file lists; it does no game logic.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class Program
{
	public static int Main(string[] args)
	{
		var opt = new Dictionary<string, string>();
		for (int i = 0; i + 1 < args.Length; i += 2)
			opt[args[i].TrimStart('-')] = args[i + 1];
		if (!opt.ContainsKey("http-port") && !opt.ContainsKey("game-port"))
		{
			Console.Error.WriteLine("usage: Servers --http-port N --http-root DIR --game-port N --replies FILES-OR-FOLDERS");
			return 2;
		}
		if (opt.TryGetValue("http-port", out var hp))
			new Thread(() => ServeHttp(int.Parse(hp), opt.GetValueOrDefault("http-root", "."))) { IsBackground = true }.Start();
		if (opt.TryGetValue("game-port", out var gp))
			new Thread(() => ServeGame(int.Parse(gp), ReplyTable.Load(opt.GetValueOrDefault("replies", ".")))) { IsBackground = true }.Start();
		Console.WriteLine("servers ready");
		Thread.Sleep(Timeout.Infinite);
		return 0;
	}

	static void ServeHttp(int port, string root)
	{
		var listener = new HttpListener();
		listener.Prefixes.Add($"http://127.0.0.1:{port}/");
		listener.Start();
		while (true)
		{
			var ctx = listener.GetContext();
			string path = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/')));
			bool inside = path.StartsWith(Path.GetFullPath(root));
			Console.WriteLine("http GET " + ctx.Request.Url.AbsolutePath + (inside && File.Exists(path) ? "" : " (404)"));
			if (inside && File.Exists(path))
			{
				byte[] body = File.ReadAllBytes(path);
				ctx.Response.ContentLength64 = body.Length;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
			}
			else
				ctx.Response.StatusCode = 404;
			ctx.Response.Close();
		}
	}

	static void ServeGame(int port, ReplyTable table)
	{
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		while (true)
		{
			var client = listener.AcceptTcpClient();
			new Thread(() => Session(client, table)) { IsBackground = true }.Start();
		}
	}

	static void Session(TcpClient client, ReplyTable table)
	{
		using (client)
		{
			var stream = client.GetStream();
			try
			{
				table.Send(stream, "connect");
				var seen = new Dictionary<int, int>();
				while (true)
				{
					byte[] head = ReadExactly(stream, 4);
					if (head == null)
						break;
					byte[] rest = ReadExactly(stream, BigEndian(head, 0));
					if (rest == null)
						break;
					int code = BigEndian(rest, 0);
					Console.WriteLine("game request " + code);
					seen[code] = seen.GetValueOrDefault(code) + 1;
					string nth = code + "#" + seen[code];
					table.Send(stream, table.Has(nth) ? nth : code.ToString());
				}
			}
			catch (IOException) { }
		}
	}

	static byte[] ReadExactly(Stream s, int n)
	{
		byte[] buf = new byte[n];
		for (int got = 0; got < n; )
		{
			int r = s.Read(buf, got, n - got);
			if (r <= 0)
				return null;
			got += r;
		}
		return buf;
	}

	static int BigEndian(byte[] b, int at) => (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
}

/// <summary>
/// The replies file: a line "[connect]" or "[CODE]" starts the frames sent for that request code
/// ("[CODE#N]": for the N-th request of that code only, sent instead of those of "[CODE]");
/// each following line is one frame: the reply code, then typed fields
/// (b: byte, z: bool, s: short, i: int, l: long, f: float, t: string up to the next field).
/// </summary>
public class ReplyTable
{
	readonly Dictionary<string, List<byte[]>> frames = new Dictionary<string, List<byte[]>>();

	/// <summary>Replies files, or folders of them (every *.txt in name order), separated by commas.</summary>
	public static ReplyTable Load(string paths)
	{
		var table = new ReplyTable();
		foreach (string path in paths.Split(','))
		{
			string[] files = Directory.Exists(path) ? Directory.GetFiles(path, "*.txt") : new[] { path };
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string file in files)
				table.Read(file);
		}
		return table;
	}

	void Read(string file)
	{
		List<byte[]> current = null;
		foreach (string raw in File.ReadAllLines(file))
		{
			string line = raw.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			if (line.StartsWith("["))
			{
				string key = line.Trim('[', ']');
				if (!frames.TryGetValue(key, out current))
					frames[key] = current = new List<byte[]>();
			}
			else
				current.Add(Frame(line));
		}
	}

	public bool Has(string key) => frames.ContainsKey(key);

	public void Send(Stream stream, string key)
	{
		if (!frames.TryGetValue(key, out var list))
			return;
		foreach (byte[] f in list)
			stream.Write(f, 0, f.Length);
	}

	static byte[] Frame(string line)
	{
		var body = new MemoryStream();
		var parts = line.Split(' ');
		Put(body, BitConverter.GetBytes(int.Parse(parts[0])));
		for (int i = 1; i < parts.Length; i++)
		{
			string p = parts[i];
			if (p.Length < 2 || p[1] != ':')
				throw new FormatException("field '" + p + "' in: " + line);
			string v = p.Substring(2);
			switch (p[0])
			{
				case 'b': body.WriteByte((byte)int.Parse(v)); break;
				case 'z': body.WriteByte((byte)(v == "1" || v == "true" ? 1 : 0)); break;
				case 's': Put(body, BitConverter.GetBytes(short.Parse(v))); break;
				case 'i': Put(body, BitConverter.GetBytes(int.Parse(v))); break;
				case 'l': Put(body, BitConverter.GetBytes(long.Parse(v))); break;
				case 'f': Put(body, BitConverter.GetBytes(float.Parse(v, System.Globalization.CultureInfo.InvariantCulture))); break;
				case 't':
					while (i + 1 < parts.Length && (parts[i + 1].Length < 2 || parts[i + 1][1] != ':'))
						v += " " + parts[++i];
					byte[] s = Encoding.UTF8.GetBytes(v);
					Put(body, BitConverter.GetBytes((short)s.Length));
					body.Write(s, 0, s.Length);
					break;
				default: throw new FormatException("field '" + p + "' in: " + line);
			}
		}
		var frame = new MemoryStream();
		Put(frame, BitConverter.GetBytes((int)body.Length));
		body.WriteTo(frame);
		return frame.ToArray();
	}

	static void Put(Stream s, byte[] littleEndian)
	{
		if (BitConverter.IsLittleEndian)
			Array.Reverse(littleEndian);
		s.Write(littleEndian, 0, littleEndian.Length);
	}
}
