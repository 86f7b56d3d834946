/*
 * Forwards game requests for purchases, ads, analytics events and sharing to the Android host
 * activity over JNI. A lazily created singleton fetches the current activity from UnityPlayer
 * once, and each method calls a Java method by name with its arguments. The activity is only
 * fetched on Android, so every forwarding call depends on Instance() having first run there.
 */
using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

public class PlatformUtil
{
	//jni java class
	private static AndroidJavaObject _jobj;

	private PlatformUtil()
	{
	}
	
	private static PlatformUtil _instance;
	public static PlatformUtil Instance()
	{
		if (_instance == null)
		{
			_instance = new PlatformUtil();
			// The activity lookup runs once, together with creating the instance.
			if (Application.platform == RuntimePlatform.Android)
			{
				AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				_jobj = jc.GetStatic<AndroidJavaObject>("currentActivity");
			}
		}
		
		return _instance;
	}
	
	public void OnShowRanking()
	{
	}
	
	public void OnUploadScore(int _score)
	{
	}
	public void OnPurchase(string _id, double _price)
	{
		_jobj.Call("onPurchase", _id, _price);
	}
	public void OnTDEvent(string _id)
	{
		_jobj.Call("setTdEvent", _id);
	}
	public void OnTDLevel(int _level)
	{
		_jobj.Call("setTdLevel", _level);
	}
	public void OnRestoreIAP(string _id)
	{
		_jobj.Call("onRestoreIAP", _id);
	}
	public void OnBuyGoogs(string _id,double _price,int _product)
	{
		_jobj.Call("onBuyGoods", _id, _price, _product);
	}
	public void OnShowToast()
	{
		_jobj.Call("showToast", "this is unity");
	}
	public void OnShowElect(int x, int y, int w, int h)
	{
		_jobj.Call("showElect", x, y, w, h);
	}
	public void OnCloseElect()
	{
		_jobj.Call("closeElect");
	}
	
	public void OnShowISRewarded(string _type)
	{
		_jobj.Call("showISRewardedVideo", _type);
	}
	
	public void OnShowAdBanner()
	{
		_jobj.Call("showAdBanner");
	}
	
	public void OnCloseAdBanner()
	{
		_jobj.Call("closeAdBanner");
	}
	
	public void OnShowAdRewarded(string _type)
	{
		_jobj.Call("showAdRewardedVideo", _type);
	}
	
	public void OnShowAdInterstitial()
	{
		_jobj.Call("showAdInterstitial");
	}
	
	public void OnNativeShare(string _content, Texture2D _texture2D)
	{
		// The image is encoded to PNG and written to one fixed file that each share overwrites.
		// Java then receives the file path, not the bytes.
		byte[] bytes = _texture2D.EncodeToPNG();
		var file =Application.persistentDataPath + "/ZombieRush.png";
		File.WriteAllBytes(file, bytes);
		_jobj.Call("nativeShare",_content,file);
	}
	public void OnStarAppraise()
	{
	}
	public void OnGoAppStore()
	{
		// This opens a browser URL without using the activity, so it works on any platform.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.torvedor.ZombieRush");
	}

}
