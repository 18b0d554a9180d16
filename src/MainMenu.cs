/*
 * Shows the main menu as four stacked buttons on a 1280x800 design canvas; each button either
 * loads a scene by name or quits the application.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	public GUISkin mainSkin;

    public float standardResolutionX = 1280;
    public float standardResolutionY = 800;
	void Start () {
	
	}
	void Update () {
	
	}
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3 ( Screen.width / standardResolutionX, Screen.height / standardResolutionY, 1));
		GUI.skin=mainSkin;
		// The caption is a single space, so only what the skin's label style draws on its own
		// shows here.
		GUI.Label(new Rect(250,100,678,97)," ");
		if (GUI.Button(new Rect(400,300,250,60),"Play"))
			 	
    	{
        Application.LoadLevel("01");
    	}  
	    if (GUI.Button(new Rect(400,400,250,60),"Choose Level"))
			 	
    	{
        Application.LoadLevel("Load Levels");
    	}
    	if (GUI.Button(new Rect(400,500,250,60),"About US"))
			 	
    	{
         Application.LoadLevel("AboutUS");

		
    	}
    	if (GUI.Button(new Rect(400,600,250,60),"Quit"))
			 	
    	{
        // Has no effect in the editor; it only closes a built player.
        Application.Quit();
    	}
		
		
       
        
	}
	

	void Main () {
	
	}
}
