/*
 * Holds level state in statics shared with colisiones and carga: four flower counts, the fuel
 * level, and the level number kept in carga.niveles. Update drains fuel while encendido is true,
 * shows the low and empty warnings, and loads scene 5 when fuel runs out. NuevoNivel rolls new
 * counts, refills fuel and updates the labels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

#pragma warning disable 219, 414

[Serializable]
public class datos : MonoBehaviour
{
    public GameObject toro;

    public GameObject botonPlay;

    public GameObject imagenFuel;

    public GameObject imagenNoFuel;

    public GameObject bidon;

    public GameObject regalo;

    public static int numflor1;

    public static int numflor2;

    public static int numflor3;

    public static int numflor4;

    public Text flor1;

    public Text flor2;

    public Text flor3;

    public Text flor4;

    public Transform posicionBidon;

    public static bool encendido;

    public AudioClip completo;

    public AudioClip alarmaFuel;

    public Image imageBar;

    public static float barNumber;

    public Text nivel;

    public static int floram;

    public static int florro;

    public static int florvi;

    public static int florbl;

    public Transform startPosition;

    public Transform toroPosition;

    public Light lt;


    public virtual void Start()
    {
        encendido = false;
        barNumber = 1;
        floram = 1;
        florro = 1;
        florvi = 1;
        florbl = 1;
    }

    public virtual void Update()
    {
        if (encendido)
        {
            imageBar.fillAmount = barNumber;
            // Drains 0.01 per second. From full (1), the warning below 0.3 shows after 70 s and
            // the tank is empty after 100 s. Start sets encendido to false, so draining waits
            // until it is set true.
            barNumber -= Time.deltaTime / 100;
        }

        if (barNumber < 0.3f)
        {
            imagenFuel.SetActive(true);
        }
        else
        {
            imagenFuel.SetActive(false);
        }

        if (barNumber < 0)
        {
            imagenNoFuel.SetActive(true);
            GetComponent<AudioSource>().Stop();
            StartCoroutine(CargaNivel());
        }
    }

    public virtual void NuevoNivel()
    {
        GetComponent<AudioSource>().PlayOneShot(completo);
        carga.niveles++;
        lt.color = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value);
        // Range(0, 3) on ints returns 0, 1 or 2, so a color can need no flowers at all. If all
        // four come out 0, LeeTexto calls NuevoNivel again after 2 seconds.
        numflor1 = UnityEngine.Random.Range(0, 3);
        numflor2 = UnityEngine.Random.Range(0, 3);
        numflor3 = UnityEngine.Random.Range(0, 3);
        numflor4 = UnityEngine.Random.Range(0, 3);
        floram = numflor1;
        florro = numflor2;
        florvi = numflor3;
        florbl = numflor4;
        nivel.text = carga.niveles.ToString();
        barNumber = 1;
        // The fuel can and regalo appear only when carga.niveles reaches exactly 2.
        if (carga.niveles == 2)
        {
            GetComponent<AudioSource>().PlayOneShot(alarmaFuel);
            Instantiate(bidon, posicionBidon.position, posicionBidon.rotation);
            regalo.SetActive(true);
        }

        StartCoroutine(LeeTexto());
    }

    public virtual IEnumerator LeeTexto()
    {
        flor1.text = floram.ToString();
        flor2.text = florro.ToString();
        flor3.text = florvi.ToString();
        flor4.text = florbl.ToString();
        yield return new WaitForSeconds(2);
        if (floram == 0 && florro == 0 && florvi == 0 && florbl == 0)
        {
            NuevoNivel();
        }
    }

    public virtual IEnumerator CargaNivel()
    {
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene(5);
    }
}
