// Stand-in for the Unity engine's UI: texts, images and buttons, with nothing drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Material material;
	}

	public class Button : Behaviour { }
}

// Stand-in for the ad service: an ad is always ready, and showing one writes a line.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady() { return true; }

		public static void Show()
		{
			System.Console.WriteLine("[ad] an ad is shown");
		}
	}
}
