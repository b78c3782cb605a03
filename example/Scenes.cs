// The example host's scenes: blank placeholder objects, named and tagged as the scripts look them up.
using UnityEngine;

public partial class Host
{
	void AddScenes()
	{
		Engine.scenes[2] = () => Build(Animals);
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
