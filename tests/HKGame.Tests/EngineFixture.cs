using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using Xunit;

// The client keeps its state in singletons and the engine stand-in in one static scene: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts every test on an empty scene, with settings in a fresh folder.</summary>
public abstract class EngineTest : IDisposable
{
	protected EngineTest()
	{
		EngineHost.Reset();
		EngineHost.ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
		EngineHost.SettingsPath = Directory.CreateTempSubdirectory("hkgame").FullName;
	}

	public virtual void Dispose()
	{
		EngineHost.Reset();
	}

	/// <summary>The text of the label at that path, or null.</summary>
	protected static string Label(string path) => EngineHost.FindByPath(path)?.GetComponent<UILabel>()?.text;

	/// <summary>Touches the GameObject at that path, then lets three frames pass.</summary>
	protected static bool Click(string path)
	{
		bool done = EngineHost.Click(path);
		for (int i = 0; i < 3; i++) EngineHost.Frame();
		return done;
	}

	/// <summary>The fields of several parts in one row, as one reply frame takes them.</summary>
	protected static object[] Flatten(params object[][] parts)
	{
		var all = new System.Collections.Generic.List<object>();
		foreach (object[] p in parts) all.AddRange(p);
		return all.ToArray();
	}

	/// <summary>Runs frames until the condition holds (or about five seconds of real time pass).</summary>
	protected static bool FramesUntil(Func<bool> done)
	{
		for (int i = 0; i < 500 && !done(); i++)
		{
			EngineHost.Frame();
			System.Threading.Thread.Sleep(10);
		}
		return done();
	}
}

/// <summary>A test whose client is connected to a FakeGameServer, with the reply table and the event listeners set up.</summary>
public abstract class ConnectedTest : EngineTest
{
	protected readonly FakeGameServer server = new FakeGameServer();

	protected ConnectedTest()
	{
		HKMsgPressDefine.getInstance().init();
		HKEventSystem.getInstance().init();
		Assert.Equal(0, HKNetManager.GetInstance().ConnectServer("127.0.0.1", server.Port));
		server.Accept();
	}

	public override void Dispose()
	{
		HKNetManager.GetInstance().Close();
		server.Dispose();
		base.Dispose();
	}

	/// <summary>The fields of the next request of that code (the hero's position reports and heartbeats pass by).</summary>
	protected byte[] Request(int code)
	{
		for (int i = 0; i < 50; i++)
		{
			Assert.True(FramesUntil(() => server.HasRequest));
			var (c, fields) = server.Receive();
			if (c == code) return fields;
		}
		throw new Xunit.Sdk.XunitException("no request " + code);
	}
}

/// <summary>A game server on 127.0.0.1 that writes frames as the real one does: int32 length, int32 code, fields, big-endian.</summary>
public sealed class FakeGameServer : IDisposable
{
	readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
	NetworkStream stream;

	public FakeGameServer() { listener.Start(); }

	public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

	public void Accept() { stream = listener.AcceptTcpClient().GetStream(); }

	/// <summary>Whether a request is waiting to be read.</summary>
	public bool HasRequest => stream.DataAvailable;

	public void Send(int code, params object[] fields)
	{
		var body = new MemoryStream();
		Put(body, BitConverter.GetBytes(code));
		foreach (object f in fields)
		{
			switch (f)
			{
				case byte b: body.WriteByte(b); break;
				case bool z: body.WriteByte((byte)(z ? 1 : 0)); break;
				case short s: Put(body, BitConverter.GetBytes(s)); break;
				case int i: Put(body, BitConverter.GetBytes(i)); break;
				case long l: Put(body, BitConverter.GetBytes(l)); break;
				case float x: Put(body, BitConverter.GetBytes(x)); break;
				case string t:
					byte[] utf8 = Encoding.UTF8.GetBytes(t);
					Put(body, BitConverter.GetBytes((short)utf8.Length));
					body.Write(utf8);
					break;
			}
		}
		var frame = new MemoryStream();
		Put(frame, BitConverter.GetBytes((int)body.Length));
		body.WriteTo(frame);
		stream.Write(frame.ToArray());
	}

	/// <summary>Reads one request frame and returns its code and its fields' bytes.</summary>
	public (int code, byte[] fields) Receive()
	{
		byte[] head = ReadExactly(4);
		byte[] rest = ReadExactly(BigEndian(head));
		return (BigEndian(rest), rest[4..]);
	}

	byte[] ReadExactly(int n)
	{
		byte[] buf = new byte[n];
		stream.ReadTimeout = 5000;
		for (int got = 0; got < n; )
		{
			int r = stream.Read(buf, got, n - got);
			if (r <= 0) throw new IOException("closed");
			got += r;
		}
		return buf;
	}

	static int BigEndian(byte[] b) => (b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3];

	static void Put(Stream s, byte[] bytes)
	{
		if (BitConverter.IsLittleEndian) Array.Reverse(bytes);
		s.Write(bytes);
	}

	public void Dispose()
	{
		stream?.Dispose();
		listener.Stop();
	}
}

/// <summary>A web server on 127.0.0.1 answering GETs from a table of paths (404 for any other); it notes each path asked for.</summary>
public sealed class FakeWebServer : IDisposable
{
	public readonly System.Collections.Concurrent.ConcurrentDictionary<string, byte[]> Files = new System.Collections.Concurrent.ConcurrentDictionary<string, byte[]>();
	public readonly System.Collections.Concurrent.ConcurrentQueue<string> Asked = new System.Collections.Concurrent.ConcurrentQueue<string>();
	/// <summary>A path answered only after three seconds.</summary>
	public string SlowPath;
	readonly HttpListener http = new HttpListener();
	public readonly string Root;

	public FakeWebServer()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		http.Prefixes.Add(Root);
		http.Start();
		System.Threading.Tasks.Task.Run(() =>
		{
			while (http.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = http.GetContext(); } catch { return; }
				System.Threading.Tasks.Task.Run(() => Answer(ctx));
			}
		});
	}

	void Answer(HttpListenerContext ctx)
	{
		string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
		Asked.Enqueue(path);
		try
		{
			if (path == SlowPath)
				System.Threading.Thread.Sleep(3000);
			if (Files.TryGetValue(path, out byte[] body))
				ctx.Response.OutputStream.Write(body);
			else
				ctx.Response.StatusCode = 404;
			ctx.Response.Close();
		}
		catch (Exception) { }   // the client gave up, or the test ended
	}

	public void Dispose() => http.Close();
}
