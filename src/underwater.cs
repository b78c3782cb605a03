/*
 * Sets scene-wide fog to a blue underwater look while this object is below a height, and otherwise
 * restores the fog settings saved in Awake.
 */
using UnityEngine;


public class underwater : MonoBehaviour 
{
	public int underwaterLevel = 7 ;

	bool defaultFog;
	Color defaultFogColor;
	float defaultFogDensity;

	public  void Start()
	{
		GetComponent<Camera>().backgroundColor = new Color(0f, 0.4f, 0.7f);

	}

    // Use this for initialization
    public  void Awake () 
	{
		// These are read in Awake, before any Update changes them, so the scene's original values
		// can be put back.
		defaultFog = RenderSettings.fog;
		defaultFogColor = RenderSettings.fogColor;
		defaultFogDensity = RenderSettings.fogDensity;

	} 
	

	

	// Update is called once per frame
	public  void Update () 
	{
		// This is checked every frame; with the default level of 7, a y of 6.9 turns the fog on.
		if(transform.position.y < underwaterLevel)
		{
			RenderSettings.fog = true;
			RenderSettings.fogColor = new Color (0f,0.4f,0.7f,0.6f);
			RenderSettings.fogDensity = 0.04f;

		}
    	else
      	{
			RenderSettings.fog = defaultFog;
      		RenderSettings.fogColor = defaultFogColor;
			RenderSettings.fogDensity = defaultFogDensity;
		}
			
	}
}
