using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

#pragma warning disable 219, 414

/// <summary>
/// Timed scene loader: waits Segundos seconds, then loads build index nivel. It also resets the
/// shared level counter.
/// </summary>
[Serializable]
public class carga : MonoBehaviour
{
    /// <summary>
    /// Level counter shared across scenes; datos increments it and shows it.
    /// </summary>
    public static int niveles;

    public float Segundos;

    public int nivel;

    static carga()
    {
        niveles = 0;
    }

    /// <summary>
    /// The coroutine starts first, but the reset below still runs in this same frame, before the
    /// wait ends.
    /// </summary>
    public virtual void Start()
    {
        StartCoroutine(CargarSiguienteEscena());
        // Every scene using this script resets the counter to 0, so the count restarts on each
        // pass through it, and with it the level-10 flower bonus.
        niveles = 0;
        generar.masFlores = true;
    }

    public virtual IEnumerator CargarSiguienteEscena()
    {
        // Segundos of zero or less still yields one frame before loading.
        yield return new WaitForSeconds(Segundos);
        SceneManager.LoadScene(nivel);
    }
}
