/*
 * Checks that each platform call reaches the Android activity with the expected Java method name
 * and arguments, by capturing standard output, where each Java call prints as "method(args)". Each
 * test compares the captured lines in order. The share test also checks that a PNG file was
 * written and its path passed on.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PlatformUtilTests
{
	private readonly StringWriter _output = new StringWriter();
	private readonly PlatformUtil _platform = PlatformUtil.Instance();

	public PlatformUtilTests()
	{
		// xUnit builds a new instance for each test, so each test captures into its own fresh
		// writer.
		Console.SetOut(_output);
	}

	private string[] Lines()
	{
		// RemoveEmptyEntries drops the empty piece after the final newline.
		return _output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void PurchasesAndAnalyticsReachTheActivity()
	{
		_platform.OnPurchase("gems", 4.99);
		_platform.OnRestoreIAP("no_ads");
		_platform.OnBuyGoogs("gems", 4.99, 2);
		_platform.OnTDEvent("start");
		_platform.OnTDLevel(3);
		Assert.Equal(["onPurchase(gems, 4.99)", "onRestoreIAP(no_ads)", "onBuyGoods(gems, 4.99, 2)", "setTdEvent(start)", "setTdLevel(3)"], Lines());
	}

	[Fact]
	public void ToastAndAdsReachTheActivity()
	{
		_platform.OnShowToast();
		_platform.OnShowElect(1, 2, 3, 4);
		_platform.OnCloseElect();
		_platform.OnShowISRewarded("revive");
		_platform.OnShowAdBanner();
		_platform.OnCloseAdBanner();
		_platform.OnShowAdRewarded("coins");
		_platform.OnShowAdInterstitial();
		Assert.Equal(["showToast(this is unity)", "showElect(1, 2, 3, 4)", "closeElect()", "showISRewardedVideo(revive)",
			"showAdBanner()", "closeAdBanner()", "showAdRewardedVideo(coins)", "showAdInterstitial()"], Lines());
	}

	[Fact]
	public void ShareWritesThePngAndHandsOnItsPath()
	{
		_platform.OnNativeShare("hi", new Texture2D(8, 4));
		string line = Assert.Single(Lines());
		Assert.StartsWith("nativeShare(hi, " + Application.persistentDataPath + "/", line);
		// Index 16 skips "nativeShare(hi, " and ^1 drops the closing parenthesis, leaving the file
		// path. The file's first eight bytes must be the PNG signature.
		Assert.Equal([137, 80, 78, 71, 13, 10, 26, 10], File.ReadAllBytes(line[16..^1])[..8]);
	}

	[Fact]
	public void StoreJobOpensTheStorePage()
	{
		_platform.OnGoAppStore();
		Assert.StartsWith("OpenURL https://play.google.com/store/apps/details?id=", Assert.Single(Lines()));
	}
}
