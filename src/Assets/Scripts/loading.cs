/*
 * Shows a loading screen for 1.8 seconds. Start sizes the backdrop and dot strip to the screen,
 * hides the main game behind a spare camera and cycles four dot textures every 0.2 seconds.
 * HideLoading then swaps the game back in and stops the cycle.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour
{
	float buildTexPageWidth = 1280;
	float buildTexPageHeight = 800;
	
	public GameObject maingame,wastecamera;
	public GUITexture load,load1;
	
	public Texture loadingdot1,loadingdot2,loadingdot3,loadingdot4;
	int loadingcount;
	
	public int rangevalue;
	
	public static int soundoff=0;
	
	void Start() 
	{	
		GuiTextureSizer(load1, buildTexPageWidth,  buildTexPageHeight);
		GuiTextureSizer(load, 630,  58);
		
		load.transform.position = new Vector3(0.25f, 0.03f, 16f);

		loadingcount = 0;
		// The first tick fires at once; enabledot counts from 1 to 4 and sets the count back to 0
		// after frame 4.
		InvokeRepeating("enabledot",0,0.2f);
		maingame.active=false;
		wastecamera.active=true;
		load.gameObject.active=true;
		if(mute.mute1)
		{
			AudioListener.volume=0;
		}
		else
		{
			AudioListener.volume =1;
		}
	}
	
	
	void OnGUI()
	{
		// A new HideLoading coroutine is started on every OnGUI call, and each one waits its own
		// 1.8 seconds.
		StartCoroutine("HideLoading");
	}
	
	
	IEnumerator HideLoading()
	{
		  yield return new WaitForSeconds(1.8f);
		maingame.active=true;
		wastecamera.active=false;
		load.gameObject.active=false;
		load1.enabled=false;		
		CancelInvoke("enabledot");
	}
	
	
	void LateUpdate()
	{
		if(loadingcount>3)
		{
			loadingcount = 1;
		}
	}
		
	void enabledot()
	{
		loadingcount++;
		Debug.Log(loadingcount);
		if(loadingcount==1)
		{
		    load1.enabled=true;
			load.texture=loadingdot1;
			Debug.Log(load.texture.name);
		}
		if(loadingcount==2)
		{
		    load1.enabled=true;
			load.texture=loadingdot2;
			Debug.Log(load.texture.name);		
		}
		if(loadingcount==3)
		{
		    load1.enabled=true;
			load.texture=loadingdot3;
			Debug.Log(load.texture.name);
		}
		if(loadingcount==4)
		{
			load1.enabled=true;
			load.texture=loadingdot4;
			Debug.Log(load.texture.name);
			loadingcount = 0;
		}
	}


	
	/// <summary>
	/// Scales against the 1280x800 layout; for example, the 630x58 strip on a 1920x1080 screen gets
	/// a 945x78.3 pixel inset.
	/// </summary>
	void GuiTextureSizer(GUITexture texture, float textureWidth, float textureHeight) {

		texture.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth) ,
		                                             Screen.height * (textureHeight / buildTexPageHeight));

	}
}
