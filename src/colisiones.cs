/*
 * Handles what this object's trigger touches. Flowers of four tags each spend one from their
 * matching static count in datos, or play auch when that count is already 0, and either way leave
 * particles and are destroyed. Gasoil refills fuel, and toro hides the tractor and spawns the
 * wreck. After any trigger, the level advances once all four counts are 0.
 */
using System;
using UnityEngine;

#pragma warning disable 219, 414

[Serializable]
public class colisiones : MonoBehaviour
{
    public GameObject tractor;

    public GameObject destruido;

    public GameObject parAm;

    public GameObject parRo;

    public GameObject parVi;

    public GameObject parBl;

    public AudioClip flor;

    public AudioClip auch;

    public datos datos;


    public virtual void OnTriggerEnter(Collider otro)
    {
        if (otro.tag == "flor1")
        {
            // Counts drop only while above 0, so they never go negative. With 0 left the flower is
            // still destroyed but spends nothing.
            if (datos.floram > 0)
            {
                datos.floram--;
                // LeeTexto refreshes all four labels at once and, 2 seconds later, checks for a
                // finished level itself.
                StartCoroutine(this.datos.LeeTexto());
                GetComponent<AudioSource>().PlayOneShot(flor);
            }
            else
            {
                GetComponent<AudioSource>().PlayOneShot(auch);
            }

            Instantiate(parAm, transform.position, transform.rotation);
            Destroy(otro.gameObject);
        }

        if (otro.tag == "flor2")
        {
            if (datos.florro > 0)
            {
                datos.florro--;
                StartCoroutine(this.datos.LeeTexto());
                GetComponent<AudioSource>().PlayOneShot(flor);
            }
            else
            {
                GetComponent<AudioSource>().PlayOneShot(auch);
            }

            Instantiate(parRo, transform.position, transform.rotation);
            Destroy(otro.gameObject);
        }

        if (otro.tag == "flor3")
        {
            if (datos.florvi > 0)
            {
                datos.florvi--;
                StartCoroutine(this.datos.LeeTexto());
                GetComponent<AudioSource>().PlayOneShot(flor);
            }
            else
            {
                GetComponent<AudioSource>().PlayOneShot(auch);
            }

            Instantiate(parVi, transform.position, transform.rotation);
            Destroy(otro.gameObject);
        }

        if (otro.tag == "flor4")
        {
            if (datos.florbl > 0)
            {
                datos.florbl--;
                StartCoroutine(this.datos.LeeTexto());
                GetComponent<AudioSource>().PlayOneShot(flor);
            }
            else
            {
                GetComponent<AudioSource>().PlayOneShot(auch);
            }

            Instantiate(parBl, transform.position, transform.rotation);
            Destroy(otro.gameObject);
        }

        if (otro.tag == "gasoil")
        {
            // Sets fuel straight back to full (1) rather than adding to it.
            datos.barNumber = 1;
            GetComponent<AudioSource>().PlayOneShot(flor);
            Destroy(otro.gameObject);
        }

        if (otro.tag == "toro")
        {
            tractor.SetActive(false);
            Instantiate(destruido, transform.position, transform.rotation);
        }

        // Runs after every trigger, whatever its tag, so touching anything while all counts are 0
        // calls NuevoNivel.
        if (datos.floram == 0 && datos.florro == 0 && datos.florvi == 0 && datos.florbl == 0)
        {
            this.datos.NuevoNivel();
        }
    }
}
