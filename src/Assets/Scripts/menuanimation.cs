/*
 * Drives the main-menu GUITextures with iTween slides. Start reads the static numbers flag: 1
 * plays the title intro, and 3 opens directly on the level panel with the menu buttons parked
 * off-screen. Update hit-tests each left click against the play banner, settings, PLAY and back
 * textures, then tweens the title, button column, box and the level, settings and menu holders in
 * or out. Positions are viewport fractions, so an x below 0 or a y above 1 parks a texture
 * off-screen.
 */
using UnityEngine;

public class menuanimation : MonoBehaviour {
	public GameObject texholder,levelholder,settingsholder,menuholder;
	public GUITexture box,Mplay,mtitle;
	public GameObject camera;
	/// <summary>
	/// Static, so the chosen entry mode outlives scene reloads; the back button resets it from 3 to
	/// 0.
	/// </summary>
	public static int numbers=1; 
	public GUITexture play,more,settings,back;
	
	// Use this for initialization
	void Start () {

	
		// The back texture is fetched in every mode, but the others only when numbers is 1 or 3.
		// Any other value, such as the 0 set by back, keeps their inspector references.
		back=GUIUtils.FindAndFit("lback");
		if(numbers==3)
		{
			//Borboxn
			box=GUIUtils.FindAndFit("box");
			//TitleM
			mtitle=GUIUtils.FindAndFit("mtitle");
			//PlayM
			Mplay=GUIUtils.FindAndFit("Mplay");
			//Play
			play=GUIUtils.FindAndFit("PLAY");
			//Settings
			settings=GUIUtils.FindAndFit("SETTINGS");
			//More
			more=GUIUtils.FindAndFit("MORE");


			// SendMessage delivers Rembuttons to every component on this object before the layout
			// is rearranged.
			gameObject.SendMessage("Rembuttons");
			
			// Snaps everything to off-screen starting points so the level screen opens without the
			// menu showing; the camera jumps to the same pose the play tween moves it to.
			box.transform.position=new Vector3(-1f,0.09f,0);
			play.transform.position=new Vector3(-1.58f,0.51f,0);
			more.transform.position=new Vector3(-1.58f,0.42f,0);
			settings.transform.position=new Vector3(-1.58f,0.33f,0);
			camera.transform.position=new Vector3(434.548f,250.8453f,1314.992f);
			mtitle.transform.position=new Vector3(0.02f,1.3f,0);
			menuholder.transform.position=new Vector3(0.58f,-0.04f,0);
			
			iTween.MoveTo(back.gameObject,iTween.Hash("y", 0.08f,"delay",1f,"easeType", iTween.EaseType.easeOutBounce));

			iTween.MoveTo(levelholder,iTween.Hash("x", 0f,"easeType", iTween.EaseType.easeOutSine));
			iTween.MoveTo(texholder,iTween.Hash("y", -0.075f,"easeType", iTween.EaseType.easeOutSine));


		}
		if(numbers==1)
		{

			//Borboxn
			box=GUIUtils.FindAndFit("box");
			//TitleM
			mtitle=GUIUtils.FindAndFit("mtitle");
			//PlayM
			Mplay=GUIUtils.FindAndFit("Mplay");
			//Play
			play=GUIUtils.FindAndFit("PLAY");
			//Settings
			settings=GUIUtils.FindAndFit("SETTINGS");
			//More
			more=GUIUtils.FindAndFit("MORE");

			Check();

		}


	
	}
	
	void Check()
	{
		// Both wait one second, then drop the title to y 0.54 and slide the play banner to x 0.58.
		iTween.MoveTo(mtitle.gameObject,iTween.Hash("y", 0.54f,"delay",1f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Mplay.gameObject,iTween.Hash("x", 0.58f,"delay",1f,"easeType", iTween.EaseType.easeOutSine));
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// The hit tests are separate ifs, so a click inside overlapping rects triggers every
		// matching branch in this order.
		if (Input.GetMouseButtonDown(0)) 
		{
			if (Mplay.GetScreenRect().Contains(Input.mousePosition))
			{
				// Delays step from 1.0 to 1.3 seconds so the box, PLAY, MORE and SETTINGS arrive
				// one after another once the banner leaves.
				iTween.MoveTo(Mplay.gameObject,iTween.Hash("x", 2f,"delay",1f,"easeType", iTween.EaseType.easeOutSine));

				iTween.MoveTo(camera,iTween.Hash("x",434.548f ,"y",250.8453f,"z",1314.992f,"delay",1f,"easeType", iTween.EaseType.easeOutSine));
				
				iTween.MoveTo(mtitle.gameObject,iTween.Hash("x", 0.02f,"delay",1f,"easeType", iTween.EaseType.easeOutSine));
				iTween.MoveTo(box.gameObject,iTween.Hash("x", 0.17f,"delay",1f,"easeType", iTween.EaseType.easeOutSine));
				iTween.MoveTo(play.gameObject,iTween.Hash("x", 0.165f,"y", 0.44f,"delay",1.1f,"easeType", iTween.EaseType.easeOutSine));
				iTween.MoveTo(more.gameObject,iTween.Hash("x", 0.165f,"y",0.34f,"delay",1.2f,"easeType", iTween.EaseType.easeOutSine));
				iTween.MoveTo(settings.gameObject,iTween.Hash("x", 0.165f,"y",0.24f,"delay",1.3f,"easeType", iTween.EaseType.easeOutSine));

			}
			
			if (settings.GetScreenRect().Contains(Input.mousePosition))
			{
				iTween.MoveTo(mtitle.gameObject,iTween.Hash("y",1.3f,"easeType", iTween.EaseType.easeOutSine));
				iTween.MoveTo(settingsholder,iTween.Hash("x", 0,"easeType", iTween.EaseType.easeOutSine));
				settingsholder.SendMessage("Checking");
				
				iTween.MoveTo(box.gameObject,iTween.Hash("x",-1f,"easeType", iTween.EaseType.easeOutSine));
				iTween.MoveTo(play.gameObject,iTween.Hash("x", -1.58f,"y", 0.44f,"easeType", iTween.EaseType.easeOutSine));
				iTween.MoveTo(more.gameObject,iTween.Hash("x", -1.58f,"y",0.34f,"easeType", iTween.EaseType.easeOutSine));
				iTween.MoveTo(settings.gameObject,iTween.Hash("x", -1.58f,"y",0.24f,"easeType", iTween.EaseType.easeOutSine));
			}
			
			if (play.GetScreenRect().Contains(Input.mousePosition))
			{
				Test();
			}

			if (back.GetScreenRect().Contains(Input.mousePosition))
			{
				// Mode 3 means the screen opened on levels, so the buttons were never shown. They
				// tween in with delays, and numbers drops to 0 so later back clicks take the else
				// path.
				if(numbers==3)
				{
					numbers=0;
					iTween.MoveTo(play.gameObject,iTween.Hash("x", 0.165f,"y", 0.44f,"delay",1.1f,"easeType", iTween.EaseType.easeOutSine));
					iTween.MoveTo(more.gameObject,iTween.Hash("x", 0.165f,"y",0.34f,"delay",1.2f,"easeType", iTween.EaseType.easeOutSine));
					iTween.MoveTo(settings.gameObject,iTween.Hash("x", 0.165f,"y",0.24f,"delay",1.3f,"easeType", iTween.EaseType.easeOutSine));
					iTween.MoveTo(box.gameObject,iTween.Hash("x", 0.17f,"delay",1f,"easeType", iTween.EaseType.easeOutSine));
					iTween.MoveTo(levelholder,iTween.Hash("x", 1,"easeType", iTween.EaseType.easeOutSine));
					
				
					iTween.MoveTo(mtitle.gameObject,iTween.Hash("y", 0.54f,"easeType", iTween.EaseType.easeOutSine));
					
					iTween.MoveTo(back.gameObject,iTween.Hash("y", 2,"easeType", iTween.EaseType.easeOutBounce));
					
					iTween.MoveTo(texholder,iTween.Hash("y", -1.04f,"easeType", iTween.EaseType.easeOutSine));
				}
				else
				{
					// The title is first reset to y 1.3, so the tween always drops it in from
					// above.
					mtitle.transform.position=new Vector3(0.02f,1.3f,0);
					iTween.MoveTo(mtitle.gameObject,iTween.Hash("y", 0.54f,"easeType", iTween.EaseType.easeOutSine));
					iTween.MoveTo(levelholder,iTween.Hash("x", 1,"easeType", iTween.EaseType.easeOutSine));
					
					iTween.MoveTo(back.gameObject,iTween.Hash("y", 2,"easeType", iTween.EaseType.easeOutBounce));
					
					iTween.MoveTo(menuholder,iTween.Hash("x", 0.58f,"easeType", iTween.EaseType.easeOutSine));
					iTween.MoveTo(texholder,iTween.Hash("y", -1.04f,"easeType", iTween.EaseType.easeOutSine));
					MenuChecking();
				}


				
			}
		}	
		
		
	
	}
	
	/// <summary>
	/// Opens level selection: the level holder goes to x 0 and texholder to y -0.075, back bounces
	/// in after one second, and the menu column leaves.
	/// </summary>
	public void Test()
	{
		gameObject.SendMessage("Rembuttons");
		iTween.MoveTo(mtitle.gameObject,iTween.Hash("y", 1.3f,"easeType", iTween.EaseType.easeOutSine));
		
		iTween.MoveTo(levelholder,iTween.Hash("x", 0,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(texholder,iTween.Hash("y", -0.075f,"easeType", iTween.EaseType.easeOutSine));
	
		iTween.MoveTo(back.gameObject,iTween.Hash("y", 0.08f,"delay",1f,"easeType", iTween.EaseType.easeOutBounce));
	
		iTween.MoveTo(box.gameObject,iTween.Hash("x",-1f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(play.gameObject,iTween.Hash("x", -1.58f,"y", 0.44f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(more.gameObject,iTween.Hash("x", -1.58f,"y",0.34f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(settings.gameObject,iTween.Hash("x", -1.58f,"y",0.24f,"easeType", iTween.EaseType.easeOutSine));
	}
	
	/// <summary>
	/// Snaps the box and buttons off-screen to the left, then slides them into the menu column with
	/// 0.3 to 0.5 second staggers. The snapped y values (0.51, 0.42, 0.33) sit above the targets,
	/// so the buttons also drift down by 0.07 to 0.09 as they arrive.
	/// </summary>
	void MenuChecking()
	{
		
		box.transform.position=new Vector3(-1f,0.09f,0);
		play.transform.position=new Vector3(-1.58f,0.51f,0);
		more.transform.position=new Vector3(-1.58f,0.42f,0);
		settings.transform.position=new Vector3(-1.58f,0.33f,0);
		
		iTween.MoveTo(box.gameObject,iTween.Hash("x", 0.17f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(play.gameObject,iTween.Hash("x", 0.165f,"y", 0.44f,"delay",0.3f,"easeType", iTween.EaseType.easeOutSine));
		
		iTween.MoveTo(more.gameObject,iTween.Hash("x", 0.165f,"y",0.34f,"delay",0.4f,"easeType", iTween.EaseType.easeOutSine));
		iTween.MoveTo(settings.gameObject,iTween.Hash("x", 0.165f,"y",0.24f,"delay",0.5f,"easeType", iTween.EaseType.easeOutSine));
	}
	
	
}
