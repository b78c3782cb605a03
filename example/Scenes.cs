// The example host's scenes: blank placeholder objects, named and tagged as the scripts look them up.
using UnityEngine;

public partial class Host
{
	void AddScenes()
	{
		Engine.scenes[1] = () => Build(Dance);
		Engine.scenes[2] = () => Build(Animals);
	}

	/// <summary>Scene 1, the dance stage: the figure in its first costume, the hidden whale, the horse, the dog, four children, the backdrop and its buttons, a colour button.</summary>
	void Dance()
	{
		var figure = Obj("Personaje", typeof(AnimaMecanim), typeof(Animator), typeof(AudioSource), typeof(BoxCollider));
		Share("animController", figure);
		var whale = Obj("Ballena", typeof(BallenaAnim), typeof(Animator), typeof(AudioSource), typeof(BoxCollider));
		whale.GetComponent<BallenaAnim>().animController = whale.GetComponent<Animator>();
		Share("ah", Obj("Caballito", typeof(Caballito), typeof(Animator), typeof(AudioSource), typeof(BoxCollider)));
		Share("animControllerCab", Named("Caballito"));
		Share("animControllerPerr", Obj("Perrito", typeof(perrito), typeof(Animator), typeof(AudioSource), typeof(BoxCollider)));
		for (int i = 1; i <= 4; i++)
			Share("animControllerNene0" + i, Obj("nene0" + i, typeof(Animator)));
		foreach (var part in new[] { "cuerpo", "cabeza", "polleraNena", "pelosNenes" })
			Obj(part, typeof(Renderer));
		Obj("cilindro");
		Obj("BotonesFondo", typeof(Boton_rotar_fondo));
		Obj("BotonColor", typeof(s), typeof(Renderer), typeof(AudioSource));
		Obj("Escape", typeof(scape));
		hidden.UnionWith(new[] { "Ballena", "Cebra", "Duende", "Enfermera", "Gato", "Grillo", "Hada", "Lucecita", "Negrito", "Nene", "Nena",
			"colaCebra", "colaGato", "accGrillo", "accHada", "polleraNena", "xilofon", "tambor", "guitarraNegra", "guitarraRoja", "piano", "bateria", "palillo1", "palillo2" });
	}

	/// <summary>Scene 2, the farm animals: one tap area, the camera, twelve animals, the chick alone shown.</summary>
	void Animals()
	{
		var cam = Obj("Main Camera", typeof(Camera));
		cam.transform.localPosition = new Vector3(0, 0.3f, -2);
		cam.GetComponent<Camera>().fieldOfView = 20;
		Share("cam", cam);
		Share("box_collider", Obj("Animales", typeof(animar), typeof(BoxCollider), typeof(AudioSource)));
		foreach (var animal in new[] { "pollito", "gallina", "gallo", "pavo", "paloma", "gato", "perro", "cabra", "cordero", "vaca", "toro", "tractor" })
		{
			Obj(animal, typeof(Animation));
			if (animal != "pollito")
				hidden.Add(animal);
		}
		hidden.Add("humo");
		Obj("Escape", typeof(scape));
	}
}
