/*
 * A left click inside the sound button flips the static mute1, sets the listener volume to 0 or 1
 * and swaps the button's texture.
 */
using UnityEngine;

public class mute : MonoBehaviour {
	public static bool mute1;
	public GUITexture sound;
	public Texture soundon,soundoff;

	void Checking()
	{
		if(mute1)
		{
			sound.texture=soundoff;
		}
		else
		{
			sound.texture=soundon;
		}
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0) && sound.GetScreenRect().Contains(Input.mousePosition))
		{
			mute1=!mute1;
			AudioListener.volume=mute1?0:1;
			Checking();
		}
	}
}
