using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Button handlers for the menu and level start; every handler but Home plays boton through this
/// object's AudioSource, so one must be attached.
/// </summary>
[System.Serializable]
public class BotonesUI : MonoBehaviour{
	
	// prefabs
	public GameObject tractor;
	public GameObject toro;
	public GameObject panel;
	public GameObject botonHome;
	public GameObject botonPlay;
	public GameObject botonPlay2;
	public GameObject controles;
	public GameObject panelPrincipal;
	public AudioClip boton;

	// cuando se da clic en el boton "ok" del panel final
	public virtual void Reiniciar (){
		// Sonido del boton
		GetComponent<AudioSource>().PlayOneShot(boton);
		panel.SetActive(false);

		// activamos la imagen de la casa, para que solo el usuario pueda regresar al home
		botonHome.SetActive(true);
	}

	// cuando se presiona el icono de casa
	public virtual void Home (){
		// Reloading scene 0 rebuilds the scene objects, but static fields such as
		// SmoothFollow.target and datos.encendido keep their values.
		SceneManager.LoadScene(0);
	}

	// al dar clic en el "play" de la pantalla de inicio
	public virtual void MostrarPanel (){
		// Sonido del boton
		GetComponent<AudioSource>().PlayOneShot(boton);
		// The home button stays hidden while this panel is up; Reiniciar shows it again.
		panel.SetActive(true);
		botonHome.SetActive(false);
	}

	// boton para comenzar con el nivel 1 (tractor)
	public virtual void BotonPlay (){
		
		//posicion del boton
		controles.transform.position = new Vector3(0, 0 , 0);

		// Sonido del boton
		GetComponent<AudioSource>().PlayOneShot(boton);
		
		// tractor
		toro.SetActive(false);
		
		// camara del tractor
		GameObject.Find ("Main Camera").GetComponent<SmoothFollow>().enabled = true;
		// SmoothFollow.target is static, so every SmoothFollow follows this. An active object
		// tagged target1 is required, otherwise .transform is read on null.
		SmoothFollow.target = GameObject.FindGameObjectWithTag("target1").transform;

		// se apaga el boton y panel principal
		botonPlay.SetActive(false);
		panelPrincipal.SetActive(false);
		// Controls appear only after the main panel is hidden.
		controles.SetActive(true);

		// se apaga la musica
		GameObject.Find ("Main Camera").GetComponent<AudioSource>().Stop();
		
		// permitimos el paso de los enemigos
		datos.encendido = true;

	}
	
	// boton para comenzar con el nivel 2 (carro)
	public virtual void BotonPlay2 (){

		//posicion del boton
		controles.transform.position = new Vector3(0, 0 , 0);
		
		// Sonido del boton
		GetComponent<AudioSource>().PlayOneShot(boton);

		// movimiento del toro
		GameObject.Find ("Toro").GetComponent<NavMeshAgent>().enabled = true;
		GameObject.Find ("Toro").GetComponent<agente>().enabled = true;
		
		//camara carro
		GameObject.Find ("Main Camera").GetComponent<SmoothFollow>().enabled = true;
		SmoothFollow.target = GameObject.FindGameObjectWithTag("target1").transform;
		
		// Sonido
		GameObject.Find ("Main Camera").GetComponent<AudioSource>().Stop();
		
		//tracktor
		botonPlay.SetActive(false);
		
		//con este se muestralo de las imagenes de los controles
		panelPrincipal.SetActive(false);
		controles.SetActive(true);
		
		// se permite el paso de los enemigos
		datos.encendido = true;
	}

	// habilita el regresar a la pantalla de inicio en el menu, por medio del boton de "escape"
	public virtual void Update (){
		// On Android, Escape is the back button; other platforms ignore it here.
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				panel.SetActive(true);
			}
		}     
	}	
}
