using UnityEngine;

public class fullscreen : MonoBehaviour {

	// Update is called once per frame
	public  void Update () {
		// Pressing F switches to 1920x1080 fullscreen, with no way back to windowed.
		if (Input.GetKeyDown (KeyCode.F))
			Screen.SetResolution (1920, 1080, true);
	}
}
