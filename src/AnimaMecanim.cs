/*
 * Runs a click-through sequence of costume changes and dances for one main character and several
 * background animated figures. Each mouse release increments pag, and a switch picks the step.
 * Even steps up to 24 call Alinear, set a relaxed trigger, swap the active costume and prop
 * objects, retexture the head, body, hair or skirt, and call Relajado. Odd steps fire a dance
 * trigger, loop that costume's clip, and call Baila plus one BailaX group dance. Each step
 * disables personaje's collider, and ActivarCollider restores it half a second later. Step 26
 * instead resets pag to 0 and hides personaje.
 */
using UnityEngine;
using System.Collections;

public class AnimaMecanim : MonoBehaviour {

	//Aqui incorporamos el controlador de animaciones
	public Animator animController; 

	/// <summary>
	/// Background animators. Cab and Perr each use a relaxed/dance trigger pair plus a salida bool.
	/// The four Nene ones always receive the same trigger together, in Relajado and in the BailaX
	/// methods.
	/// </summary>
	public Animator animControllerCab; 
	public Animator animControllerPerr; 
	public Animator animControllerNene01; 
	public Animator animControllerNene02; 
	public Animator animControllerNene03; 
	public Animator animControllerNene04; 

	/// <summary>
	/// Used only in step 21, where it fires the guitarra_roja trigger alongside the character's
	/// dance trigger.
	/// </summary>
	public Animator animGuitarraRoja; 

	/// <summary>
	/// Step counter. It is 0 after Start and after step 26, and 1 to 26 between them, so the switch
	/// never sees a value above 26. Start overwrites any value set in the inspector.
	/// </summary>
	public int pag;

	/// <summary>
	/// The clickable character. OnMouseUp and ActivarCollider toggle its collider, Alinear moves it
	/// back to the origin, and step 26 deactivates it.
	/// </summary>
	public GameObject personaje;
	public GameObject cabezaPersonaje;
	public GameObject nene01;
	public GameObject nene02;
	public GameObject nene03;
	public GameObject nene04;
	public GameObject Cebra; 
	public GameObject Duende; 
	public GameObject Enfermera; 
	public GameObject Gato; 
	public GameObject Grillo; 
	public GameObject Hada; 
	public GameObject Lucecita; 
	public GameObject Nianio; 
	public GameObject Negrito; 
	public GameObject Nene; 
	public GameObject Nena; 
	/// <summary>
	/// Hair renderer for the Nene costumes. Steps 16, 20, 22 and 24 give it the same texture as the
	/// head.
	/// </summary>
	public GameObject pelosNenes; 
	public GameObject Ballena; 
	public GameObject colaCebra; 
	public GameObject colaGato; 
	public GameObject accGrillo;
	public GameObject accHada; 
	/// <summary>
	/// Skirt object shared by the Hada, Enfermera, Lucecita and Cebra costumes. Each of those
	/// relaxed steps activates it and sets its texture from the POLLERAS group.
	/// </summary>
	public GameObject polleraNena; 
	public GameObject xilofon;
	public GameObject tambor;
	public GameObject guitarraAzul;
	public GameObject guitarraNegra;
	public GameObject guitarraRoja;
	public GameObject piano;
	public GameObject bateria;
	public GameObject palillo1;
	public GameObject palillo2;

	public AudioClip cebra;
	public AudioClip duende;
	public AudioClip enfermera;
	public AudioClip gato;
	public AudioClip grillo;
	public AudioClip hada;
	public AudioClip lucecita;
	public AudioClip negrito;
	public AudioClip neneAmarillo;
	public AudioClip neneRojo;
	public AudioClip neneVerde;
	public AudioClip neneVioleta;
	public AudioClip nianio;
	public AudioClip salta1;

	/// <summary>
	/// Body renderer. Its main texture is replaced on every costume step, including step 26, which
	/// restores the Nianio body.
	/// </summary>
	public GameObject cuerpo;
	public Texture2D cebraCuerpo;
	public Texture2D duendeCuerpo;
	public Texture2D enfermeraCuerpo;
	public Texture2D gatoCuerpo;
	public Texture2D grilloCuerpo;
	public Texture2D hadaCuerpo;
	public Texture2D lucecitaCuerpo;
	public Texture2D negritoCuerpo;
	public Texture2D neneAmarilloCuerpo;
	public Texture2D neneRojoCuerpo;
	public Texture2D neneVerdeCuerpo;
	public Texture2D neneVioletaCuerpo;
	public Texture2D nianioCuerpo;
	//POLLERAS
	public Texture2D polleraHada;
	public Texture2D polleraCebra;
	public Texture2D polleraLucecita;
	public Texture2D polleraEnfermera;

	//CABEZA
	public GameObject cabeza;
	public Texture2D cebraCabeza;
	public Texture2D duendeCabeza;
	public Texture2D enfermeraCabeza;
	public Texture2D grilloCabeza;
	public Texture2D hadaCabeza;
	public Texture2D lucecitaCabeza;
	public Texture2D negritoCabeza;
	public Texture2D neneAmarilloCabeza;
	public Texture2D neneRojoCabeza;
	public Texture2D neneVerdeCabeza;
	public Texture2D neneVioletaCabeza;
	public Texture2D nianioCabeza;



	/// <summary>
	/// Takes animController from this object's Animator, replacing any inspector value. It also
	/// clears both salida bools so the background figures begin idle before the first click.
	/// </summary>
	void Start () {
		animController = GetComponent<Animator>();
		animControllerCab.SetBool("salidaRelincha", false);
		animControllerPerr.SetBool("salidaLadra", false);
		pag = 0;

	}
	
	void OnMouseUp (){
		// The collider goes off before anything else, so personaje ignores clicks until
		// ActivarCollider or step 26 turns it back on. This keeps a quick second click on it from
		// advancing pag again.
		personaje.GetComponent<Collider>().enabled = false;
		pag++;
		switch(pag){
		// Dance step. The costume from the previous relaxed step is already shown, so only the
		// dance trigger, looping clip and background dances are set. Every odd step through 25
		// repeats this pattern with its own trigger, clip and BailaX call.
		case 1: 
			animController.SetTrigger("03Nianio");

			// Loop is set before Play, so the clip repeats until Alinear calls Stop at the next
			// relaxed step.
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = nianio;
			GetComponent<AudioSource>().Play();
			// The coroutine is started first but only acts 0.5 s later, so the rest of the step
			// runs with the collider still off.
			StartCoroutine(ActivarCollider());
			Baila();
			BailaLucecita();
			break;

		// Relaxed step. Alinear stops the dance music and re-centers the character, then the
		// Nianio costume and blue guitar are swapped for the Gato costume.
		case 2:
			Alinear();
			animController.SetTrigger("01Relajado");
			// The Gato costume shows with cabezaPersonaje hidden and only the body retextured.
			// Step 4 turns cabezaPersonaje back on.
			cabezaPersonaje.SetActive(false);
			Nianio.SetActive(false);
			guitarraAzul.SetActive(false);
			Gato.SetActive(true);
		colaGato.SetActive(true);
		cuerpo.GetComponent<Renderer>().material.mainTexture = gatoCuerpo;
		StartCoroutine(ActivarCollider());
		Relajado();
		break;

		case 3:
			animController.SetTrigger("08Gato");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = gato;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaGato();
			break;

		// Nena and polleraNena stay active through the Hada dance. Step 6 switches them off, steps
		// 8 and 14 switch both on again, and step 18 switches on polleraNena alone.
		case 4:
			Alinear();
			animController.SetTrigger("01Relajado");
			cabezaPersonaje.SetActive(true);
			Gato.SetActive(false);
			colaGato.SetActive(false);
			Hada.SetActive(true);
			accHada.SetActive(true);
			Nena.SetActive(true);
			polleraNena.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = hadaCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = hadaCuerpo;
			polleraNena.GetComponent<Renderer>().material.mainTexture = polleraHada;
			StartCoroutine(ActivarCollider());
			Relajado();
			break;
			
		case 5:
			animController.SetTrigger("09Hada");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = hada;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaHada();
			break;

		case 6:
			Alinear();
			animController.SetTrigger("01Relajado");
			Hada.SetActive(false);
			accHada.SetActive(false);
			Nena.SetActive(false);
			polleraNena.SetActive(false);
			Grillo.SetActive(true);
			accGrillo.SetActive(true);
			// palillo1 and palillo2 are shared by the xylophone here and the drum kit in step 24.
			// Step 8 and step 26 each switch them off again.
			xilofon.SetActive(true);
			palillo1.SetActive(true);
			palillo2.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = grilloCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = grilloCuerpo;
			StartCoroutine(ActivarCollider());
			Relajado();
			break;

		case 7:
			animController.SetTrigger("10Grillo");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = grillo;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaDuende();
			break;

		case 8:
			Alinear();
			animController.SetTrigger("01Relajado");
			Grillo.SetActive(false);
			accGrillo.SetActive(false);
			xilofon.SetActive(false);
			palillo1.SetActive(false);
			palillo2.SetActive(false);
			Nena.SetActive(true);
			Enfermera.SetActive(true);
			polleraNena.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = enfermeraCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = enfermeraCuerpo;
			polleraNena.GetComponent<Renderer>().material.mainTexture = polleraEnfermera;
			StartCoroutine(ActivarCollider());
			Relajado();
			break;

		case 9:
			animController.SetTrigger("14Enfermera");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = enfermera;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaEnfermera();
			break;

		case 10:
			Alinear();
			animController.SetTrigger("01Relajado");
			Enfermera.SetActive(false);
			Nena.SetActive(false);
			polleraNena.SetActive(false);
			Negrito.SetActive(true);
			tambor.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = negritoCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = negritoCuerpo;
			StartCoroutine(ActivarCollider());
			Relajado();
			break;

		case 11:
			animController.SetTrigger("17Negrito");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = negrito;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaNegrito();
			break;

		case 12:
			Alinear();
			animController.SetTrigger("01Relajado");
			tambor.SetActive(false);
			Negrito.SetActive(false);
			Duende.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = duendeCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = duendeCuerpo;
			StartCoroutine(ActivarCollider());
			Relajado();
			break;

		case 13:
			animController.SetTrigger("18Duende");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = duende;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaDuende();
			break;

		case 14:
			Alinear();
			animController.SetTrigger("01Relajado");
			Duende.SetActive(false);
			Nena.SetActive(true);
			Lucecita.SetActive(true);
			polleraNena.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = lucecitaCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = lucecitaCuerpo;
			polleraNena.GetComponent<Renderer>().material.mainTexture = polleraLucecita;
			StartCoroutine(ActivarCollider());
			Relajado();
			break;

		case 15:
			animController.SetTrigger("04Lucecita");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = lucecita;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaLucecita();
			break;

		// First Nene costume, which uses its own relaxed trigger instead of 01Relajado. Nene stays
		// active through step 17, is hidden in step 18, and shows again from step 20 to step 25.
		case 16:
			Alinear();
			animController.SetTrigger("05NeneVioletaRelajado");
			Lucecita.SetActive(false);
			Nena.SetActive(false);
			polleraNena.SetActive(false);
			Nene.SetActive(true);
			piano.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = neneVioletaCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = neneVioletaCuerpo;
			pelosNenes.GetComponent<Renderer>().material.mainTexture = neneVioletaCabeza;
			StartCoroutine(ActivarCollider());
			Relajado();
			break;

		case 17:
			animController.SetTrigger("06NeneVioleta");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = neneVioleta;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaGato();
			break;

		// Cebra activates polleraNena without Nena, unlike the other skirted steps.
		case 18:
			Alinear();
			animController.SetTrigger("20CebraRelajada");
			Nene.SetActive(false);
			piano.SetActive(false);
			Cebra.SetActive(true);
			colaCebra.SetActive(true);
			polleraNena.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = cebraCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = cebraCuerpo;
			polleraNena.GetComponent<Renderer>().material.mainTexture = polleraCebra;
			StartCoroutine(ActivarCollider());
			Relajado();
			break;

		case 19:
			animController.SetTrigger("07Cebra");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = cebra;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaEnfermera();
			break;

		case 20:
			Alinear();
			animController.SetTrigger("11NeneRojoVerdeRelajado");
			Cebra.SetActive(false);
			colaCebra.SetActive(false);
			polleraNena.SetActive(false);
			Nene.SetActive(true);
			guitarraRoja.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = neneVerdeCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = neneVerdeCuerpo;
			pelosNenes.GetComponent<Renderer>().material.mainTexture = neneVerdeCabeza;
			StartCoroutine(ActivarCollider());
			Relajado();
			break;
			
		case 21:
			animController.SetTrigger("13NeneVerde");
			animGuitarraRoja.SetTrigger("guitarra_roja");
			
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = neneVerde;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaHada();
			break;

		// Nene stays active, and the relaxed trigger is the same as in step 20. Only the guitar
		// object and the three textures change to the red variant.
		case 22:
			Alinear();
			animController.SetTrigger("11NeneRojoVerdeRelajado");
			guitarraRoja.SetActive(false);
			guitarraNegra.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = neneRojoCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = neneRojoCuerpo;
			pelosNenes.GetComponent<Renderer>().material.mainTexture = neneRojoCabeza;
			StartCoroutine(ActivarCollider());
			Relajado();
			break;

		case 23:
			animController.SetTrigger("12NeneRojo");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = neneRojo;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaLucecita();
			break;

		// Drum kit step, which reuses palillo1 and palillo2. Step 26 switches them off.
		case 24:
			Alinear();
			animController.SetTrigger("15NeneAmarilloRelajado");
			guitarraNegra.SetActive(false);
			bateria.SetActive(true);
			palillo1.SetActive(true);
			palillo2.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = neneAmarilloCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = neneAmarilloCuerpo;
			pelosNenes.GetComponent<Renderer>().material.mainTexture = neneAmarilloCabeza;
			StartCoroutine(ActivarCollider());
			Relajado();
			break;

		case 25:
			animController.SetTrigger("16NeneAmarillo");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = neneAmarillo;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ActivarCollider());
			Baila();
			BailaHada();
			break;

		// Final step. It clears the Nene props, shows Ballena, and restores the Nianio costume and
		// blue guitar used before step 2, ready for the step-1 dance.
		case 26:
			Nene.SetActive(false);
			bateria.SetActive(false);
			palillo1.SetActive(false);
			palillo2.SetActive(false);
			Ballena.SetActive(true);
			Alinear();
			animController.SetTrigger("02RelajadoNianio");
			Nianio.SetActive(true);
			guitarraAzul.SetActive(true);
			cabeza.GetComponent<Renderer>().material.mainTexture = nianioCabeza;
			cuerpo.GetComponent<Renderer>().material.mainTexture = nianioCuerpo;
			// With pag back at 0, the next click that reaches OnMouseUp runs step 1 again.
			pag = 0;
			// The collider is re-enabled here directly rather than through ActivarCollider, so
			// personaje is clickable as soon as it is active again.
			personaje.GetComponent<Collider>().enabled = true;
			// This leaves salta1 as a non-looping clip without playing it. The jump sound for this
			// step comes from the PlayOneShot in Alinear.
			GetComponent<AudioSource>().loop = false;
			GetComponent<AudioSource>().clip = salta1;
			// Hiding personaje pauses the sequence until something reactivates it. BallenaAnim's
			// second click does this if its personaje field refers to the same object.
			personaje.SetActive(false);
			Relajado();
			break;
			
		}
	}
	
	/// <summary>
	/// Called first in every relaxed step. It puts personaje at the world origin with zero
	/// rotation, undoing whatever pose the dance left, then swaps the looping music for a single
	/// salta1.
	/// </summary>
	public void Alinear (){
		personaje.transform.position = new Vector3(0, 0, 0);
		personaje.transform.rotation = Quaternion.Euler(0,0,0);
		// Stop ends the looping dance clip. PlayOneShot then plays salta1 through the same source
		// without replacing its clip or loop setting.
		GetComponent<AudioSource>().Stop();
		GetComponent<AudioSource>().PlayOneShot(salta1);
	}
	
	/// <summary>
	/// Waits 0.5 s of scaled game time, then re-enables personaje's collider, ending the lockout
	/// set at the start of OnMouseUp.
	/// </summary>
	public IEnumerator ActivarCollider (){
		yield return new WaitForSeconds(0.5f);
		personaje.GetComponent<Collider>().enabled = true;
	}
	/// <summary>
	/// Returns every background figure to idle. It fires the relaxed triggers on all six animators,
	/// sets the salida bools to false as Start does, and places the four Nene objects at fixed
	/// spots.
	/// </summary>
	public void Relajado (){
		animControllerCab.SetTrigger("relajadoCaballito");
		animControllerCab.SetBool("salidaRelincha", false);
		animControllerPerr.SetTrigger("relajadoPerrito");
		animControllerPerr.SetBool("salidaLadra", false);
		animControllerNene01.SetTrigger("relajadoNene");
		animControllerNene02.SetTrigger("relajadoNene");
		animControllerNene03.SetTrigger("relajadoNene");
		animControllerNene04.SetTrigger("relajadoNene");
		// The four spots form an arc at z 1.5 to 2.5. Yaw rises from 135 to 230 degrees, so each
		// figure faces the origin; for example, yaw 135 from (-1.6, 0, 1.6) points along +x and
		// −z.
		nene01.transform.position = new Vector3(-1.6f, 0, 1.6f);
		nene01.transform.rotation = Quaternion.Euler(0,135,0);
		nene02.transform.position = new Vector3(-0.8f, 0, 2.5f);
		nene02.transform.rotation = Quaternion.Euler(0,168,0);
		nene03.transform.position = new Vector3(0.8f, 0, 2f);
		nene03.transform.rotation = Quaternion.Euler(0,193,0);
		nene04.transform.position = new Vector3(2, 0, 1.5f);
		nene04.transform.rotation = Quaternion.Euler(0,230,0);
	}
	
	/// <summary>
	/// Sets only the Cab and Perr animators dancing. The step's BailaX call handles the four Nene
	/// animators.
	/// </summary>
	public void Baila (){
		animControllerCab.SetTrigger("bailaCaballito");
		// The salida bools are true only while dancing; Relajado and Start set them to false.
		animControllerCab.SetBool("salidaRelincha", true);
		animControllerPerr.SetTrigger("bailaPerrito");
		animControllerPerr.SetBool("salidaLadra", true);
	}
	/// <summary>
	/// Each BailaX method fires one dance trigger on all four Nene animators together. Hada is used
	/// in steps 5, 21 and 25; Gato in 3 and 17; Duende in 7 and 13; Enfermera in 9 and 19; Lucecita
	/// in 1, 15 and 23; and Negrito in 11.
	/// </summary>
	public void BailaHada (){
		animControllerNene01.SetTrigger("bailaHada");
		animControllerNene02.SetTrigger("bailaHada");
		animControllerNene03.SetTrigger("bailaHada");
		animControllerNene04.SetTrigger("bailaHada");
	}
	public void BailaGato (){
		animControllerNene01.SetTrigger("bailaGato");
		animControllerNene02.SetTrigger("bailaGato");
		animControllerNene03.SetTrigger("bailaGato");
		animControllerNene04.SetTrigger("bailaGato");
	}
	public void BailaDuende (){
		animControllerNene01.SetTrigger("bailaDuende");
		animControllerNene02.SetTrigger("bailaDuende");
		animControllerNene03.SetTrigger("bailaDuende");
		animControllerNene04.SetTrigger("bailaDuende");
	}
	public void BailaEnfermera (){
		animControllerNene01.SetTrigger("bailaEnfermera");
		animControllerNene02.SetTrigger("bailaEnfermera");
		animControllerNene03.SetTrigger("bailaEnfermera");
		animControllerNene04.SetTrigger("bailaEnfermera");
	}
	public void BailaLucecita (){
		animControllerNene01.SetTrigger("bailaLucecita");
		animControllerNene02.SetTrigger("bailaLucecita");
		animControllerNene03.SetTrigger("bailaLucecita");
		animControllerNene04.SetTrigger("bailaLucecita");
	}
	public void BailaNegrito (){
		animControllerNene01.SetTrigger("bailaNegrito");
		animControllerNene02.SetTrigger("bailaNegrito");
		animControllerNene03.SetTrigger("bailaNegrito");
		animControllerNene04.SetTrigger("bailaNegrito");
	}
}
