/*
 * Draws a level-select grid where button 01 is always open and each later button opens only when
 * the flag for the level before it is 1. Main copies twelve flags from the PlayerPrefs keys
 * SavedLevel1 to SavedLevel12. On each GUI event, OnGUI reads the flags and draws either an
 * unlocked-style button that loads its scene or a blank locked one that does nothing. Escape
 * returns to Main_Menu.
 */
using UnityEngine;

public class MenuLevelLock : MonoBehaviour {
	public GUISkin mainSkin;
	/// <summary>
	/// Progress flags: 1 means the level after this one is open and 0 means it is locked; being
	/// public, they can also be set in the Inspector.
	/// </summary>
	public int	levelReached1;
	public int	levelReached2;
	public int	levelReached3;
	public int	levelReached4;
	public int	levelReached5;
	public int	levelReached6;
	public int	levelReached7;
	public int	levelReached8;
	public int	levelReached9;
	public int	levelReached10;
	public int	levelReached11;
	public int	levelReached12;
	public GUIStyle skinlock;
	public GUIStyle skinunlock;
	
	    public float standardResolutionX = 1280;
    public float standardResolutionY = 800;
	void Start () 
	{
		
	
	}
	void Update () 
	{
	
	}
	void OnGUI()
	{
		// Local copies of the flags; a value other than 0 or 1 matches neither branch below, so
		// that grid slot draws no button at all.
		int Level1=levelReached1;
		int Level2=levelReached2;
		int Level3=levelReached3;
		int Level4=levelReached4;
		int Level5=levelReached5;
		int Level6=levelReached6;
		int Level7=levelReached7;
		int Level8=levelReached8;
		int Level9=levelReached9;
		int Level10=levelReached10;
		int Level11=levelReached11;
		int Level12=levelReached12;
		// Same design-to-screen scaling as the main menu, so the 128x128 tiles keep their grid
		// positions at any resolution.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3 ( Screen.width / standardResolutionX, Screen.height / standardResolutionY, 1));
		GUI.skin=mainSkin;
		GUI.Label(new Rect(300,50,678,132)," ");
		 if (GUI.Button(new Rect(200,250,128,128),"01",skinunlock))
			 	
    	{
        Application.LoadLevel("01");
    	}  				
		// Flag N gates button N+1: with Level1=1 the tile at (450,250) shows 02 and loads scene
		// 02, and with Level1=0 it is a blank locked tile.
		if(Level1==1)
		{
	    if (GUI.Button(new Rect(450,250,128,128),"02",skinunlock))
			 	
    	{
        Application.LoadLevel("02");
    	}
   		}
		else if(Level1==0)
		{
    	// Locked tile: the button still takes clicks, but its empty body ignores them.
    	if (GUI.Button(new Rect(450,250,128,128),"",skinlock))
		{}
		}
		if(Level2==1)
		{
		
		if (GUI.Button(new Rect(700,250,128,128),"03",skinunlock))
			 	
    	{
        Application.LoadLevel("03");
        }
    	}
		else if(Level2==0)
		{
    	if (GUI.Button(new Rect(700,250,128,128),"",skinlock))
		{}
		}
		if(Level3==1)
		{
    	if (GUI.Button(new Rect(950,250,128,128),"04",skinunlock))
			 	
    	{
        Application.LoadLevel("04");
    	}
   		}
		else if(Level3==0)
		{
    	if (GUI.Button(new Rect(950,250,128,128),"",skinlock))
		{}
		}
		if(Level4==1)
		{
		  if (GUI.Button(new Rect(200,450,128,128),"05",skinunlock))
			 	
    	{
        Application.LoadLevel("05");
    	}
   		}
		   else if(Level4==0)
		{
    	if (GUI.Button(new Rect(200,450,128,128),"",skinlock))
		{}
		}
		if(Level5==1)
		{
    	if (GUI.Button(new Rect(450,450,128,128),"06",skinunlock))
			 	
    	{
        Application.LoadLevel("06");
    	}
   		}
		   else if(Level5==0)
		{
    	if (GUI.Button(new Rect(450,450,128,128),"",skinlock))
		{}
		}
		if(Level6==1)
		{
    	if (GUI.Button(new Rect(700,450,128,128),"07",skinunlock))
			 	
    	{
        Application.LoadLevel("07");
    	}
    	}
		  else if(Level6==0)
		{
    	if (GUI.Button(new Rect(700,450,128,128),"",skinlock))
		{}
		}
		if(Level7==1)
		{
		
		  if (GUI.Button(new Rect(950,450,128,128),"08",skinunlock))
			 	
    	{
        Application.LoadLevel("08");
    	}
    	}
		  else if(Level7==0)
		{
    	if (GUI.Button(new Rect(950,450,128,128),"",skinlock))
		{}
		}
		if(Level8==1)
		{
    	if (GUI.Button(new Rect(200,650,128,128),"09",skinunlock))
			 	
    	{
        Application.LoadLevel("09");
    	}
    	}
		  else if(Level8==0)
		{
    	if (GUI.Button(new Rect(200,650,128,128),"",skinlock))
		{}
		}
		if(Level9==1)
		{
    	// From here the scene names carry a leading zero: button 10 loads scene 010, 11 loads 011
    	// and 12 loads 012.
    	if (GUI.Button(new Rect(450,650,128,128),"10",skinunlock))
			 	
    	{
        Application.LoadLevel("010");
    	}
    	}
		  else if(Level9==0)
		{
    	if (GUI.Button(new Rect(450,650,128,128),"",skinlock))
		{}
		}
		if(Level10==1)
		{
    	if (GUI.Button(new Rect(700,650,128,128),"11",skinunlock))
			 	
    	{
        Application.LoadLevel("011");
    	}
    	}
		  else if(Level10==0)
		{
    	if (GUI.Button(new Rect(700,650,128,128),"",skinlock))
		{}
		}
		if(Level11==1)
		{
    	if (GUI.Button(new Rect(950,650,128,128),"12",skinunlock))
			 	
    	{
        Application.LoadLevel("012");
    	}
    	}
		  else if(Level11==0)
		{
    	if (GUI.Button(new Rect(950,650,128,128),"",skinlock))
		{}
		}
		
		
        // Escape leaves the grid and loads the Main_Menu scene.
        if(Input.GetKeyDown(KeyCode.Escape))
        	  {
    		Application.LoadLevel("Main_Menu");
		}
	}
	

	void Main () 
	{
		// GetInt returns 0 for a key that was never saved, so after a fresh install or
		// DeleteAllPrefs every flag is 0 and only level 01 can be played.
		levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
		levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
		levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
		levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
		levelReached5 = PlayerPrefs.GetInt("SavedLevel5");
		levelReached6 = PlayerPrefs.GetInt("SavedLevel6");
		levelReached7 = PlayerPrefs.GetInt("SavedLevel7");
		levelReached8 = PlayerPrefs.GetInt("SavedLevel8");
		levelReached9 = PlayerPrefs.GetInt("SavedLevel9");
		levelReached10 = PlayerPrefs.GetInt("SavedLevel10");
		levelReached11 = PlayerPrefs.GetInt("SavedLevel11");
		levelReached12 = PlayerPrefs.GetInt("SavedLevel12");
	}
}
