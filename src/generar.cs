using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class generar : MonoBehaviour 

{

	//Flores
	public GameObject flor1, flor2, flor3, flor4;
	//Botones
	public GameObject botonPlay1, botonPlay2;
	public int colorflor;
	public float segundos;
	public Text nivelText;
	public AudioClip premio;
	[System.NonSerialized]
	public static bool masFlores = true;

	//Inicia niveles y las primeras flores
	public  void  Start () 
	{
		
		// Each Start of this scene counts one more level, so reloading the scene advances the
		// count.
		carga.niveles++; 
		nivelText.text= carga.niveles.ToString();
		// With a 0.0001 second repeat, this effectively runs once per frame until segundos reaches
		// 1.
		InvokeRepeating ("SpawnObject", 0.1f, 0.0001f);
		
	}
	

	public  void  Update () 
	{
		// Past 1 second this stops counting, so only the bonus blocks below push segundos higher.
		if (segundos <= 1)
			segundos += Time.deltaTime;
		//Al llegar a 10 niveles salen más flores de lo normal
		if (masFlores == true && carga.niveles == 10) 
		{
		    segundos += Time.deltaTime;
			SpawnObject ();
			// A bonus spawns one flower per frame until segundos passes its limit, then the reward
			// sound plays once.
			if (segundos > 2) 
			{
				masFlores = false;
				GetComponent<AudioSource>().PlayOneShot(premio);
			}
  		}
		//Al llegar a 30 niveles salen más flores de lo normal
		if (masFlores == false && carga.niveles == 30) 
		{
			segundos += Time.deltaTime;
			SpawnObject ();
			if (segundos > 3) 
			{
				masFlores = true;
				GetComponent<AudioSource>().PlayOneShot(premio);
			}
		}
		//Al llegar a 60 niveles salen más flores de lo normal
		if (masFlores == true && carga.niveles == 60) 
		{
			segundos += Time.deltaTime;
			SpawnObject ();
			if (segundos > 4) 
			{
				masFlores = false;
				GetComponent<AudioSource>().PlayOneShot(premio);
			}
		}
	}




		//Generador de flores conun número aleatotio dependiendo del tipo de flor
	public  void  SpawnObject () 
	{	

		// Random.Range with ints excludes the max, so X and Z fall in 30..459.
		var spawningPosition = new Vector3 (
			Random.Range (30, 460),   
			23,     
			Random.Range (30, 460)); 
			 // The result is 1..4, matching the four cases, so default is never taken.
			 colorflor = Random.Range (1, 5);
		
		switch (colorflor) 
		{
		case 1:
			Instantiate (flor1, spawningPosition, Quaternion.identity);
			break;
		case 2:
			Instantiate (flor2, spawningPosition, Quaternion.identity);
			break;
		case 3:
			Instantiate (flor3, spawningPosition, Quaternion.identity);
			break;
		case 4:
			Instantiate (flor4, spawningPosition, Quaternion.identity);
			break;
		default:
			break;
		    }

		// Once one second has passed, spawning stops and both play buttons appear.
		if (segundos >= 1) 
		{
			CancelInvoke("SpawnObject");
			botonPlay1.SetActive(true);
			botonPlay2.SetActive(true);
		}

	
	}


}
