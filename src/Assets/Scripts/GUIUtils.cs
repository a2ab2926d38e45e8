using UnityEngine;

public class GUIUtils
{
	// finds the active GameObject of that name, fits its GUITexture from the 1280x800 page to the screen, and returns it
	public static GUITexture FindAndFit(string name)
	{
		GUITexture tex = GameObject.Find(name).guiTexture;
		// 260x60 on a 640x400 screen becomes 130x30; a missing or inactive name throws.
		tex.pixelInset = new Rect(0f, 0f, Screen.width * (tex.texture.width / 1280f), Screen.height * (tex.texture.height / 800f));
		return tex;
	}
}
