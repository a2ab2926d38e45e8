using UnityEngine;

public class mylevelstatus : MonoBehaviour {
	GameObject menu;
	public bool rank;
	public string levelstatus;
	// Use this for initialization
	void Start () {
		
	}
		
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void Success()
	{
		rank = true;
	}
	
	/// <summary>
	/// Passes levelstatus to CheckLevel on the Menu object and all its children.
	/// </summary>
	void FromMenu()
	{
		menu=GameObject.Find("Menu");
				menu.BroadcastMessage("CheckLevel",levelstatus);
	}
	
}
