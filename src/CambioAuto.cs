using UnityEngine;

[System.Serializable]
public class CambioAuto : MonoBehaviour{
	public GameObject auto1;
	public GameObject auto2;
	public GameObject particulas;
	
	// cuando choca con el auto
	public virtual void OnTriggerEnter (Collider otro){
		// Only Player-tagged objects swap the vehicle; the flag is destroyed afterwards, so this
		// happens once.
		if (otro.tag == "Player") {
			// activamos el auto 2
			auto2.SetActive(true);
			// FindGameObjectWithTag below sees only active objects, so auto2 is activated before
			// target2 and Player2 are looked up.
			auto1.SetActive(false);
            
			// crea las particulas
			Instantiate(particulas, this.transform.position, this.transform.rotation);
            
			// cambiamos la camara
			SmoothFollow.target = GameObject.FindGameObjectWithTag("target2").transform;

			// el toro toma como objetivo el nuevo auto
			agente.destino = GameObject.FindGameObjectWithTag("Player2").transform;
            
			// el color de la bandera cambia
			this.GetComponent<Renderer>().material.shader = Shader.Find("Specular");
			this.GetComponent<Renderer>().material.color = Color.red;

			// destruye la bandera
			Destroy(this.gameObject);
		}
	}
}
