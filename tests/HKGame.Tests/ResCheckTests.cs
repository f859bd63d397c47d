using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SharpCompress.Compressors.LZMA;
using UnityEngine;
using Xunit;

/// <summary>Job 1: the boot resource check, run from the first scene against a resource server on 127.0.0.1.</summary>
public class ResCheckTests : EngineTest
{
	const string VersionFile = "AssetBundles/Scenes/HKVersion.assetBundle.compress";
	// What the server answers: path under its root -> body (404 for any other path).
	readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
	readonly List<string> asked = new List<string>();
	readonly HttpListener http = new HttpListener();
	readonly string settingsRoot = AssetServerConfig.GMServerRoot;
	readonly int connecttime = HKResCheckManager.connecttime;
	readonly string root;
	string slowPath;

	public ResCheckTests()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		http.Prefixes.Add(root);
		http.Start();
		Task.Run(Serve);

		files["WhiteMan.txt"] = Encoding.UTF8.GetBytes("0");
		files["ServerType.txt"] = Encoding.UTF8.GetBytes("test#0");
		files["NetCheck.txt"] = Encoding.UTF8.GetBytes("Scenes|1$Please update the game#false");
		// A bundle (a zip of "<asset>.<class>.json" entries) packed as served: magic, length with the "compressed" bit, LZMA.
		var zip = new MemoryStream();
		using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
		using (var entry = new StreamWriter(archive.CreateEntry("horse_model.HKTableHorseModel.json").Open()))
			entry.Write("[{\"id\": 7, \"horse_name_i18n\": \"Test Stag\"}]");
		byte[] packed = Lzma(zip.ToArray());
		byte[] bundle = [.. "HKAB"u8, .. BitConverter.GetBytes(packed.Length | int.MinValue), .. packed];
		files["AssetBundles/Scenes/horse_model.assetBundle.compress"] = bundle;
		files[VersionFile] = Lzma(Encoding.UTF8.GetBytes("{\"guid\":\"g1\",\"bundleName\":\"horse_model\",\"kind\":0,\"MD5\":\"M1\",\"versoinNum\":1,\"downloadSize\":" + bundle.Length + "}~"));

		// The settings are read once per process: keep their paths, under this server's root.
		Rebase(settingsRoot, root);
	}

	public override void Dispose()
	{
		http.Close();
		Rebase(root, settingsRoot);
		HKResCheckManager.connecttime = connecttime;
		HKResCheckManager.IsHasNewVersionStr = string.Empty;
		HKResLoad.assetContentItemDic.Clear();
		HKResCheckManager.assetBundleDic.Clear();
		base.Dispose();
	}

	[Fact]
	public void TheCheckUnpacksAndRegistersTheBundleThenOpensTheLoginWindow()
	{
		new GameObject("HKDefaultScene_ResCheck").AddComponent<HKDefaultScene_ResCheck>();

		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login)));
		Assert.Equal("M1", HKResLoad.assetContentItemDic["horse_model"]);
		Assert.True(File.Exists(Path.Combine(EngineHost.SettingsPath, "Scenes", "horse_model.assetBundle")));
		HKTableHorseModel table = HKResLoad.GetInstance().LoadConfig("horse_model") as HKTableHorseModel;
		Assert.Equal("Test Stag", table.Datas.Single().horse_name_i18n);
	}

	[Fact]
	public void AForcedUpdateShowsTheNoticeWhoseButtonQuits()
	{
		files["NetCheck.txt"] = Encoding.UTF8.GetBytes("Scenes|2$Please update the game#true");
		new GameObject("HKDefaultScene_ResCheck").AddComponent<HKDefaultScene_ResCheck>();

		Assert.True(FramesUntil(() => DialogText() == "Please update the game"));
		Assert.True(EngineHost.Click("DialogWindow/OkBtn"));
		Assert.True(EngineHost.QuitRequested);
		lock (asked) Assert.DoesNotContain(asked, p => p.StartsWith("AssetBundles/"));
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login));
	}

	[Fact]
	public void AVersionFileThatTimesOutShowsTheNoNetworkTip()
	{
		slowPath = VersionFile;
		HKResCheckManager.connecttime = 1;
		new GameObject("HKDefaultScene_ResCheck").AddComponent<HKDefaultScene_ResCheck>();

		Assert.True(FramesUntil(() => DialogText()?.StartsWith("Network unavailable") == true));
		Assert.Empty(HKResLoad.assetContentItemDic);
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login));
	}

	[Fact]
	public void AWhitelistThatCannotBeFetchedGoesOnAsNotWhitelisted()
	{
		files.Remove("WhiteMan.txt");
		new GameObject("HKDefaultScene_ResCheck").AddComponent<HKDefaultScene_ResCheck>();

		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login)));
		Assert.Equal(0, HKResCheckManager.whiteManNo);
		lock (asked) Assert.Contains("WhiteMan.txt", asked);
	}

	static string DialogText()
	{
		GameObject content = EngineHost.FindByPath("DialogWindow/Content");
		return content != null && content.activeInHierarchy ? content.GetComponent<UILabel>().text : null;
	}

	static void Rebase(string from, string to)
	{
		foreach (FieldInfo f in typeof(GamePaths).GetFields(BindingFlags.Public | BindingFlags.Static))
			f.SetValue(null, to + ((string)f.GetValue(null)).Substring(from.Length));
		AssetServerConfig.GMServerRoot = to;
	}

	// "lzma alone": 5 property bytes, the unpacked size (8 bytes, little-endian), the stream.
	static byte[] Lzma(byte[] data)
	{
		var packed = new MemoryStream();
		var encoder = new LzmaStream(new LzmaEncoderProperties(), false, packed);
		encoder.Write(data, 0, data.Length);
		encoder.Close();
		return [.. encoder.Properties, .. BitConverter.GetBytes((long)data.Length), .. packed.ToArray()];
	}

	async Task Serve()
	{
		while (http.IsListening)
		{
			HttpListenerContext ctx;
			try { ctx = await http.GetContextAsync(); }
			catch (Exception) { return; }
			_ = Task.Run(() => Answer(ctx));
		}
	}

	void Answer(HttpListenerContext ctx)
	{
		string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
		lock (asked) asked.Add(path);
		try
		{
			if (path == slowPath)
				Thread.Sleep(3000);
			if (files.TryGetValue(path, out byte[] body))
				ctx.Response.OutputStream.Write(body, 0, body.Length);
			else
				ctx.Response.StatusCode = 404;
			ctx.Response.Close();
		}
		catch (Exception) { }   // the client gave up, or the test ended
	}
}
