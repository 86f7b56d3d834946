// Stand-in for the Unity engine, which is not here: the Android activity (and the ad, billing,
// analytics and share services behind it) only prints each Java call to standard output.
using System;
using System.Globalization;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Object
	{
	}

	public enum RuntimePlatform
	{
		WindowsEditor,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string persistentDataPath => Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);

		public static void OpenURL(string _url)
		{
			Console.WriteLine("OpenURL " + _url);
		}
	}

	public class AndroidJavaObject
	{
		public void Call(string _methodName, params object[] _args)
		{
			string[] args = Array.ConvertAll(_args, _arg => Convert.ToString(_arg, CultureInfo.InvariantCulture));
			Console.WriteLine(_methodName + "(" + string.Join(", ", args) + ")");
		}

		public T GetStatic<T>(string _fieldName)
		{
			return (T)(object)new AndroidJavaObject();
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string _className)
		{
		}
	}

	public class Texture2D : Object
	{
		private readonly int _width;
		private readonly int _height;

		public Texture2D(int _width, int _height)
		{
			this._width = _width;
			this._height = _height;
		}

		public byte[] EncodeToPNG()
		{
			var stream = new MemoryStream();
			new ImageWriter().WritePng(new byte[_width * _height * 4], _width, _height, ColorComponents.RedGreenBlueAlpha, stream);
			return stream.ToArray();
		}
	}
}
