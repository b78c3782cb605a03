/*
 * Recolors this object on each BotonColor call: it plays the boton clip, picks red, green and blue
 * each at random from 0 to 1, and switches the material to the Reflective/Specular shader found by
 * name.
 */
using System;
using UnityEngine;

#pragma warning disable 219, 414

[Serializable]
public class s : MonoBehaviour
{
    public float col1;

    public float col2;

    public float col3;

    public GameObject botonColor;

    public AudioClip boton;

    public Renderer rend;


    public virtual void Start()
    {
        rend = GetComponent<Renderer>();
    }

    public virtual void BotonColor()
    {
        GetComponent<AudioSource>().PlayOneShot(boton);
        col1 = UnityEngine.Random.value;
        col2 = UnityEngine.Random.value;
        col3 = UnityEngine.Random.value;
        rend.material.shader = Shader.Find("Reflective/Specular");
        rend.material.color = new Color(col1, col2, col3);
    }
}
