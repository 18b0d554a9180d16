/*
 * Draws a static about screen from GUI labels laid out on a 1280x800 design canvas, and loads the
 * Main_Menu scene when Escape is pressed.
 */
using UnityEngine;

public class About_Us : MonoBehaviour {
public float standardResolutionX = 1280;
    public float standardResolutionY = 800;
	public GUIStyle topstyle;
	public GUIStyle paragrap;
	public GUIStyle bottomstyle;
    
    public void OnGUI()
    {
        // Scales every later rect from the design resolution to the real screen; on a 1920x1200
        // display both factors are 1.5, so the label at x=350 lands at x=525.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3 ( Screen.width / standardResolutionX, Screen.height / standardResolutionY, 1));
            GUI.Label(new Rect(350, 100, 678, 97)," EvteVik",topstyle);
GUI.Label(new Rect(20, 200, 678, 97)," EvteVik is a team of progressive android developers \n and designers having years of experience in android" +
                   " \n development. Focus on creating quality apps and games." +
                   " \n We are also here to help you regarding issues in any app" +
                   " \n from us, also your suggestions regarding app are very \n important for us.",paragrap);

              GUI.Label(new Rect(350, 580, 678, 97)," EvteVik.com.pk",bottomstyle);
             if(Input.GetKeyDown(KeyCode.Escape))
        	  {
    		Application.LoadLevel("Main_Menu");
	}
    }
    
    
    
}
