/*
 * Runs the boot resource check scene against a local fake web server and checks what it leaves
 * behind: unpacked bundles, registered MD5 tags, loaded tables and the windows it opens. The
 * constructor serves the whitelist, the server type, the notice and an LZMA-packed version file
 * that lists two bundles. Each bundle is built by Bundle, which also serves the packed bundle
 * itself. The game's settings paths are process-wide statics, so the constructor rebases them onto
 * the fake server's root. Dispose rebases them back and clears the static caches the check fills,
 * so every test starts from the same state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using SharpCompress.Compressors.LZMA;
using UnityEngine;
using Xunit;

/// <summary>The boot resource check, run from the first scene against a resource server on 127.0.0.1.</summary>
public class ResCheckTests : EngineTest
{
	/// <summary>
	/// The version file is LZMA-packed as a whole, without the HKAB header that bundles get, and it
	/// is the path SlowPath holds back in the timeout test.
	/// </summary>
	const string VersionFile = "AssetBundles/Scenes/HKVersion.assetBundle.compress";
	readonly FakeWebServer web = new FakeWebServer();
	readonly string settingsRoot = AssetServerConfig.GMServerRoot;
	/// <summary>
	/// Saved so that Dispose can restore the timeout, which the timeout test lowers.
	/// </summary>
	readonly int connecttime = HKResCheckManager.connecttime;

	public ResCheckTests()
	{
		web.Files["WhiteMan.txt"] = Encoding.UTF8.GetBytes("0");
		web.Files["ServerType.txt"] = Encoding.UTF8.GetBytes("test#0");
		web.Files["NetCheck.txt"] = Encoding.UTF8.GetBytes("Scenes|1$Please update the game#false");
		// The version file is the two bundle lines joined, each ending in "~". Building those
		// lines also puts both packed bundles on the server.
		web.Files[VersionFile] = Lzma(Encoding.UTF8.GetBytes(Bundle("horse_model", "HKTableHorseModel", "[{\"id\": 7, \"horse_name_i18n\": \"Test Stag\"}]", "M1")
			+ Bundle("npc", "HKNpcDataManager+Table", "{\"Datas\": [{\"id\": 1, \"m_name_i18n\": \"Test Smith\", \"jobs\": [3, 14, 5]}]}", "M2")));

		// The settings are read once per process: keep their paths, under this server's root.
		Rebase(settingsRoot, web.Root);
	}

	public override void Dispose()
	{
		web.Dispose();
		// Swapping the two roots undoes the constructor's rebase, so every GamePaths field gets
		// its first prefix back.
		Rebase(web.Root, settingsRoot);
		HKResCheckManager.connecttime = connecttime;
		HKResCheckManager.IsHasNewVersionStr = string.Empty;
		// Both caches are static. Without clearing them, a later test's Assert.Empty on
		// assetContentItemDic, or its MD5 lookups, would see this test's entries.
		HKResLoad.assetContentItemDic.Clear();
		HKResCheckManager.assetBundleDic.Clear();
		base.Dispose();
	}

	[Fact]
	public void TheCheckUnpacksAndRegistersTheBundleThenOpensTheLoginWindow()
	{
		// Adding the component starts the whole check; the test then only pumps frames until the
		// login window opens.
		new GameObject("HKDefaultScene_ResCheck").AddComponent<HKDefaultScene_ResCheck>();

		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login)));
		Assert.Equal("M1", HKResLoad.assetContentItemDic["horse_model"]);
		// The bundle is stored unpacked under the settings path, without the ".compress" suffix it
		// has on the server.
		Assert.True(File.Exists(Path.Combine(EngineHost.SettingsPath, "Scenes", "horse_model.assetBundle")));
		HKTableHorseModel table = HKResLoad.GetInstance().LoadConfig("horse_model") as HKTableHorseModel;
		Assert.Equal("Test Stag", table.Datas.Single().horse_name_i18n);
	}

	[Fact]
	public void ABundledTableOfANestedClassIsWhatItsManagerReads()
	{
		// Bundle named the class "HKNpcDataManager+Table", which is the runtime name of the nested
		// type. The manager then reads the NPC back by id 1.
		new GameObject("HKDefaultScene_ResCheck").AddComponent<HKDefaultScene_ResCheck>();

		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login)));
		Table_NpcModel smith = HKNpcDataManager.GetInstance().GetNpcDataById(1);
		Assert.Equal("Test Smith", smith.m_name_i18n);
		Assert.Equal(new[] { 3, 14, 5 }, smith.jobs);
	}

	[Fact]
	public void AForcedUpdateShowsTheNoticeWhoseButtonQuits()
	{
		// The notice is overridden before the scene starts. With it, the check stops at the notice
		// and never asks for any AssetBundles/ path.
		web.Files["NetCheck.txt"] = Encoding.UTF8.GetBytes("Scenes|2$Please update the game#true");
		new GameObject("HKDefaultScene_ResCheck").AddComponent<HKDefaultScene_ResCheck>();

		Assert.True(FramesUntil(() => DialogText() == "Please update the game"));
		Assert.True(EngineHost.Click("DialogWindow/OkBtn"));
		Assert.True(EngineHost.QuitRequested);
		Assert.DoesNotContain(web.Asked, p => p.StartsWith("AssetBundles/"));
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login));
	}

	[Fact]
	public void AVersionFileThatTimesOutShowsTheNoNetworkTip()
	{
		// The server holds back the version file while connecttime drops to 1, so the wait gives
		// up. The tip then appears with nothing registered.
		web.SlowPath = VersionFile;
		HKResCheckManager.connecttime = 1;
		new GameObject("HKDefaultScene_ResCheck").AddComponent<HKDefaultScene_ResCheck>();

		Assert.True(FramesUntil(() => DialogText()?.StartsWith("Network unavailable") == true));
		Assert.Empty(HKResLoad.assetContentItemDic);
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login));
	}

	[Fact]
	public void ABundleTheServerDoesNotHaveAsksToRetryAndTheRetryGoesOn()
	{
		const string HorseBundle = "AssetBundles/Scenes/horse_model.assetBundle.compress";
		// TryRemove hands back the packed bytes so they can be served again before the retry.
		web.Files.TryRemove(HorseBundle, out byte[] bundle);
		new GameObject("HKDefaultScene_ResCheck").AddComponent<HKDefaultScene_ResCheck>();

		Assert.True(FramesUntil(() => DialogText()?.StartsWith("Network environment") == true));
		web.Files[HorseBundle] = bundle;
		// In this dialog the cancel button is the one that retries, and the restored bundle then
		// lets the check finish as in the first test.
		Assert.True(EngineHost.Click("DialogWindow/CancelBtn"));
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login)));
		Assert.Equal("M1", HKResLoad.assetContentItemDic["horse_model"]);
	}

	[Fact]
	public void AWhitelistThatCannotBeFetchedGoesOnAsNotWhitelisted()
	{
		web.Files.TryRemove("WhiteMan.txt", out _);
		new GameObject("HKDefaultScene_ResCheck").AddComponent<HKDefaultScene_ResCheck>();

		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login)));
		Assert.Equal(0, HKResCheckManager.whiteManNo);
		Assert.Contains("WhiteMan.txt", web.Asked);
	}

	static string DialogText()
	{
		GameObject content = EngineHost.FindByPath("DialogWindow/Content");
		// Returns null while the dialog is hidden, so the callers' ?. conditions keep FramesUntil
		// waiting rather than match old text.
		return content != null && content.activeInHierarchy ? content.GetComponent<UILabel>().text : null;
	}

	static void Rebase(string from, string to)
	{
		// Every public static field must be a string that starts with from. Each field keeps its
		// tail and gets the new root; for example, from "R1/" to "R2/" turns "R1/AssetBundles/x"
		// into "R2/AssetBundles/x".
		foreach (FieldInfo f in typeof(GamePaths).GetFields(BindingFlags.Public | BindingFlags.Static))
			f.SetValue(null, to + ((string)f.GetValue(null)).Substring(from.Length));
		AssetServerConfig.GMServerRoot = to;
	}

	// "lzma alone": 5 property bytes, the unpacked size (8 bytes, little-endian), the stream.
	// A bundle (a zip of one "<asset>.<class>.json" entry) served packed: magic, length with the "compressed" bit, LZMA;
	// returns its line of the version file.
	string Bundle(string asset, string className, string json, string md5)
	{
		var zip = new MemoryStream();
		using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
		using (var entry = new StreamWriter(archive.CreateEntry(asset + "." + className + ".json").Open()))
			entry.Write(json);
		byte[] packed = Lzma(zip.ToArray());
		// OR with int.MinValue sets the top bit of the length, so 300 becomes 0x8000012C. It is
		// written in the machine's byte order after the four magic bytes.
		byte[] bundle = [.. "HKAB"u8, .. BitConverter.GetBytes(packed.Length | int.MinValue), .. packed];
		web.Files["AssetBundles/Scenes/" + asset + ".assetBundle.compress"] = bundle;
		// The MD5 field is just the given tag, which the tests later find in assetContentItemDic.
		// downloadSize is the full length of the served bundle, header included.
		return "{\"guid\":\"g" + md5 + "\",\"bundleName\":\"" + asset + "\",\"kind\":0,\"MD5\":\"" + md5 + "\",\"versoinNum\":1,\"downloadSize\":" + bundle.Length + "}~";
	}

	static byte[] Lzma(byte[] data)
	{
		var packed = new MemoryStream();
		var encoder = new LzmaStream(new LzmaEncoderProperties(), false, packed);
		encoder.Write(data, 0, data.Length);
		// Closing writes the encoder's end of stream into packed, so reading packed any earlier
		// would miss it.
		encoder.Close();
		return [.. encoder.Properties, .. BitConverter.GetBytes((long)data.Length), .. packed.ToArray()];
	}
}
