using UnityEngine;
using UnityEngine.SceneManagement;

public class scape : MonoBehaviour {

	// Update is called once per frame
	public  void Update () {
			// Only Android listens for Escape, which is the back button there, and goes to scene
			// 0.
			if (Application.platform == RuntimePlatform.Android) 
			{
				if (Input.GetKeyUp (KeyCode.Escape)) 
				{
					SceneManager.LoadScene (0);
				}
			}	
	}
}
