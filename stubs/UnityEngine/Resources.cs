// Unity engine stand-in: Resources, loading the placeholders copied from src/Resources.
using System;
using System.IO;
namespace UnityEngine;

public class Resources {
	public static Object Load (string path) {
		string[] files = Directory.GetFiles (Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path)), Path.GetFileName (path) + ".*");
		if (files.Length == 0)
			return null;
		Object asset = files [0].EndsWith (".png") ? new Texture2D () : new Font ();
		asset.name = Path.GetFileName (path);
		return asset;
	}
}
