// The example host's scenes: blank placeholder objects, named and tagged as the scripts look them up.
using UnityEngine;

public partial class Host
{
	void AddScenes()
	{
		// Each scene goes through Build, so the per-scene tables are emptied and unset fields are
		// filled again on every load; only 0, 1, 2 and 5 are set.
		Engine.scenes[0] = () => Build(Farm);
		Engine.scenes[1] = () => Build(Dance);
		Engine.scenes[2] = () => Build(Animals);
		Engine.scenes[5] = () => Build(Final);
	}

	/// <summary>
	/// A silent clip whose length is in seconds.
	/// </summary>
	static AudioClip Clip(string name, float length) => new AudioClip { name = name, length = length };

	static void Loop(AudioSource source, string clip)
	{
		// loop is set before Play, which reads it to decide how long the source counts as playing.
		source.clip = Clip(clip, 60);
		source.loop = true;
		source.Play();
	}

	static GameObject At(GameObject g, float x, float y, float z, Transform parent = null)
	{
		// The parent is set before localPosition so the coordinates are taken relative to it; with
		// no parent they are world coordinates.
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// One array, given to both cars' GearRatio.
	/// </summary>
	static readonly float[] gears = { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };

	/// <summary>Scene 0, the farm level: the start screen and menu, the flowers, the fuel, the tractor, the bull, the cow, the flag and the second car.</summary>
	void Farm()
	{
		RenderSettings.fog = false;
		RenderSettings.fogColor = new Color(0.8f, 0.8f, 0.9f);
		RenderSettings.fogDensity = 0.01f;
		// The same height as the y of 22 given to the tractor, the cars and the animals below, so
		// downward rays and the wheels' ground points meet at that level.
		Physics.groundHeight = 22;
		var camera = At(Obj("Main Camera", typeof(Camera), typeof(AudioSource), typeof(SmoothFollow), typeof(underwater), typeof(fullscreen)), 250, 30, 180);
		Loop(camera.GetComponent<AudioSource>(), "musica");
		camera.GetComponent<SmoothFollow>().enabled = false;

		Obj("Canvas", typeof(BotonesUI), typeof(AudioSource));
		// Also shared under a second name, so a field called botonPlay1 gets this object.
		Share("botonPlay1", Obj("botonPlay"));
		Obj("botonPlay2");
		At(Obj("controles", typeof(posicion_controles)), 0, -100, 0);
		// Build hides these after filling the fields. Names not made in this scene only become
		// objects when some script field asks for them through Resolve, and only then are they
		// hidden.
		hidden.UnionWith(new[] { "panel", "botonPlay", "botonPlay2", "controles", "imagenFuel", "imagenNoFuel", "regalo", "Auto2", "freno" });
		Share("nivelText", Obj("nivel", typeof(UnityEngine.UI.Text)));
		Obj("Generador", typeof(generar), typeof(AudioSource));
		var flowers = new[] { "FlorAmarilla", "FlorRoja", "FlorVioleta", "FlorBlanca" };
		for (int i = 0; i < 4; i++)
		{
			// Each flower is a prefab tagged flor1 to flor4 and is also shared under that tag.
			var flower = Engine.Prefab(Obj(flowers[i], typeof(BoxCollider)));
			flower.tag = "flor" + (i + 1);
			Share(flower.tag, flower);
		}
		Loop(Obj("Datos", typeof(datos), typeof(AudioSource)).GetComponent<AudioSource>(), "motor");
		Engine.Prefab(Obj("bidon", typeof(BoxCollider))).tag = "gasoil";
		At(Obj("posicionBidon"), 260, 23, 220);
		At(Obj("startPosition"), 250, 22, 200);
		// Resolve marks a placeholder as a prefab only if a script field asks for one of these
		// names.
		prefabs.UnionWith(new[] { "parAm", "parRo", "parVi", "parBl", "particulas", "SlipPrefab" });
		Engine.Prefab(Obj("destruido", typeof(destruido), typeof(AudioSource))).GetComponent<AudioSource>().clip = Clip("derrumbe", 3);

		var tractor = At(Obj("Tractor", typeof(colisiones), typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource), typeof(PlayerCar_Script), typeof(Antiroll_Bar), typeof(RestartWhenStuck)), 250, 22, 200);
		tractor.tag = "Player";
		At(Obj("target1"), 0, 0, 0, tractor.transform).tag = "target1";
		tractor.GetComponent<PlayerCar_Script>().GearRatio = gears;
		// With no prefix the tractor's wheels take the plain names, so Named finds them here and
		// not the second car's wheels, which are prefixed with Auto2.
		Wheels(tractor, "");
		Share("WheelL", Named("FrontLeftWheel"));
		Share("WheelR", Named("FrontRightWheel"));

		var toro = At(Obj("Toro", typeof(NavMeshAgent), typeof(agente), typeof(BoxCollider)), 200, 22, 150);
		toro.tag = "toro";
		toro.GetComponent<NavMeshAgent>().enabled = false;
		toro.GetComponent<agente>().enabled = false;
		At(Obj("Vaca", typeof(muge), typeof(AudioSource), typeof(BoxCollider)), 220, 22, 160);
		At(Obj("Bandera", typeof(CambioAuto), typeof(Renderer), typeof(BoxCollider)), 300, 22, 250);
		Share("auto1", tractor);

		var car = At(Obj("Auto2", typeof(PlayerCarmCel), typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource)), 300, 22, 200);
		car.tag = "Player2";
		At(Obj("target2"), 0, 0, 0, car.transform).tag = "target2";
		var wheels = Wheels(car, "Auto2");
		var touch = car.GetComponent<PlayerCarmCel>();
		touch.GearRatio = gears;
		(touch.FrontLeftWheel, touch.FrontRightWheel, touch.BackLeftWheel, touch.BackRightWheel) = (wheels[0], wheels[1], wheels[2], wheels[3]);
		// A separate object, freno2; the name freno is on the hidden list.
		touch.freno = Obj("freno2");
		foreach (var (button, x) in new[] { ("leftTurnButton", 20), ("rightTurnButton", 240), ("brakeButton", 1480), ("gasButton", 1700) })
		{
			var texture = Obj(button, typeof(GUITexture)).GetComponent<GUITexture>();
			// GUITexture.HitTest checks these rectangles, each 200 by 200 starting at y 20. A
			// touch at (100, 100) lies in leftTurnButton, which runs from x 20 to 220.
			texture.corner = new Vector2(x, 20);
			texture.size = new Vector2(200, 200);
		}
		Obj("Camara2", typeof(Camera), typeof(CameraSmoothFollow2)).GetComponent<CameraSmoothFollow2>().target = car.transform;
		Obj("BotonEscena1", typeof(volver)).GetComponent<volver>().at = 1;
		Obj("BotonEscena2", typeof(volver)).GetComponent<volver>().at = 2;
	}

	/// <summary>Four wheels on the ground, each with its model; named FrontLeftWheel ... RearRightWheel after a prefix.</summary>
	WheelCollider[] Wheels(GameObject car, string prefix)
	{
		var names = new[] { "FrontLeftWheel", "FrontRightWheel", "RearLeftWheel", "RearRightWheel" };
		var wheels = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			// Even i goes left (x -1) and odd i goes right (x 1); the first two are at the front
			// (z 1.5) and the rest at the back. RearRightWheel, with i 3, sits at (1, 0.625, -1.5)
			// under the car.
			var g = At(Obj(prefix + names[i], typeof(WheelCollider)), i % 2 == 0 ? -1 : 1, 0.625f, i < 2 ? 1.5f : -1.5f, car.transform);
			var w = wheels[i] = g.GetComponent<WheelCollider>();
			(w.radius, w.suspensionDistance, w.isGrounded) = (0.5f, 0.25f, true);
			// Read after At, so it is in world coordinates. For the tractor at (250, 22, 200),
			// FrontLeftWheel is at (249, 22.625, 201.5) and its ground point is (249, 22, 201.5).
			w.groundHit.point = new Vector3(g.transform.position.x, Physics.groundHeight, g.transform.position.z);
			At(Obj(prefix + names[i] + "Modelo", typeof(WheelAlignment_Script)), 0, 0, 0, g.transform).GetComponent<WheelAlignment_Script>().CorrespondingCollider = w;
		}
		return wheels;
	}

	/// <summary>Scene 5, the final scene: the score, then the loader back to scene 0.</summary>
	void Final()
	{
		Obj("Score", typeof(Score), typeof(AudioSource));
		var loader = Obj("Carga", typeof(carga)).GetComponent<carga>();
		(loader.Segundos, loader.nivel) = (5, 0);
		Obj("BotonVolver", typeof(volver)).GetComponent<volver>().at = 0;
		Obj("Escape", typeof(scape));
	}

	/// <summary>Scene 1, the dance stage: the figure in its first costume, the hidden whale, the horse, the dog, four children, the backdrop and its buttons, a colour button.</summary>
	void Dance()
	{
		var figure = Obj("Personaje", typeof(AnimaMecanim), typeof(Animator), typeof(AudioSource), typeof(BoxCollider));
		// Shared as animController, so any script's field of that name resolves to this object's
		// Animator.
		Share("animController", figure);
		var whale = Obj("Ballena", typeof(BallenaAnim), typeof(Animator), typeof(AudioSource), typeof(BoxCollider));
		// Set by hand: if left null, Ballena's animController field would resolve through the
		// shared name to Personaje's Animator.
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
		// Only polleraNena is made in this scene; the other names are hidden only if a script
		// field makes a placeholder for them.
		hidden.UnionWith(new[] { "Ballena", "Cebra", "Duende", "Enfermera", "Gato", "Grillo", "Hada", "Lucecita", "Negrito", "Nene", "Nena",
			"colaCebra", "colaGato", "accGrillo", "accHada", "polleraNena", "xilofon", "tambor", "guitarraNegra", "guitarraRoja", "piano", "bateria", "palillo1", "palillo2" });
	}

	/// <summary>Scene 2, the farm animals: one tap area, the camera, twelve animals, the chick alone shown.</summary>
	void Animals()
	{
		var cam = Obj("Main Camera", typeof(Camera));
		cam.transform.localPosition = new Vector3(0, 0.3f, -2);
		cam.GetComponent<Camera>().fieldOfView = 20;
		// Also found under cam, so a field of that name gets the camera or one of its components.
		Share("cam", cam);
		Share("box_collider", Obj("Animales", typeof(animar), typeof(BoxCollider), typeof(AudioSource)));
		foreach (var animal in new[] { "pollito", "gallina", "gallo", "pavo", "paloma", "gato", "perro", "cabra", "cordero", "vaca", "toro", "tractor" })
		{
			Obj(animal, typeof(Animation));
			// All twelve are made, but only pollito stays shown.
			if (animal != "pollito")
				hidden.Add(animal);
		}
		hidden.Add("humo");
		Obj("Escape", typeof(scape));
	}
}
