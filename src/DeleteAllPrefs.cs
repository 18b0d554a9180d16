/*
 * Erases every saved PlayerPrefs key once, when this component starts.
 */
using UnityEngine;

public class DeleteAllPrefs : MonoBehaviour {
	public string Attention="";

	void Start () 
	{
		PlayerPrefs.DeleteAll();
	}
	
	

}
