/*
 * Steps a tap-driven showcase of models through one fixed cycle tracked by the counter pag. Each
 * OnMouseUp adds one, and the nested if chain runs the step for the new value. Eleven models take
 * four taps each (pag 1 to 44): bring the model in with clip a and a new collider size, play an
 * animation with a one-shot clip on each of the next two taps, then loop clip b. Pag 45 and 46
 * show the tractor and loop clip n. The next tap resets every object, replays step 1 and stores 1,
 * and all sound goes through this object's single AudioSource.
 */
using System;
using UnityEngine;

#pragma warning disable 219, 414

/// <summary>
/// No field but pag is assigned in this class, so the camera, the collider, the thirteen objects
/// and the fourteen clips all come from the serialized scene data. The AudioSource is fetched from
/// this object, and each Animation from its model, on every call rather than cached. So this object
/// needs an AudioSource, and each model from pollito to toro needs an Animation component, or the
/// step that uses it fails.
/// </summary>
[Serializable]
public class animar : MonoBehaviour
{
    /// <summary>
    /// Cycle position, 0 before the first tap. OnMouseUp increments it before testing, so a value n
    /// selects the step for the nth tap of the cycle. Values 1 to 46 each have a branch, and any
    /// larger value falls through to the wrap, which stores 1. Model k, counting pollito as 0 and
    /// toro as 10, owns values 4k+1 to 4k+4; for example perro is k = 6 and owns 25 to 28, and the
    /// tractor starts at 4 × 11 + 1 = 45.
    /// </summary>
    public int pag = 0;

    /// <summary>
    /// Changed at three steps only: field of view 25 at pag 25, 50 with a 0.8 move up at pag 37,
    /// then 20 with a 0.8 move down on the wrap. Between those steps it keeps its last value, so
    /// cabra and cordero are shown at 25 because perro set it, until the view widens for vaca.
    /// </summary>
    public Camera cam;

    /// <summary>
    /// Resized on every model change from pag 5 to pag 41 and on the wrap, each time to the size
    /// written in that branch. Its center is set only at pag 1, which the first cycle alone
    /// reaches, so every later size is applied around that zero center.
    /// </summary>
    public BoxCollider box_collider;

    public bool act;

    /// <summary>
    /// Model shown at the start of each cycle. In the first cycle, pag 1 animates it without
    /// activating it, so it is visible then only if the scene has it active. After a wrap it is the
    /// only model set active.
    /// </summary>
    public GameObject pollito;

    /// <summary>
    /// Gallina and each later model down to toro are activated on their own first tap and
    /// deactivated on the next model's first tap. The wrap deactivates them again as well. Their
    /// steps call animation states "a", "b" and "c" by name, while pollito also uses "d" and "e".
    /// </summary>
    public GameObject gallina;

    public GameObject gallo;

    public GameObject pavo;

    public GameObject paloma;

    public GameObject gato;

    public GameObject perro;

    public GameObject cabra;

    public GameObject cordero;

    public GameObject vaca;

    public GameObject toro;

    /// <summary>
    /// Shown at pag 45 with no collider resize and no Animation calls, so the collider keeps toro's
    /// 0.36 × 1.6 × 0.98 until the wrap resets it.
    /// </summary>
    public GameObject tractor;

    public GameObject humo;

    /// <summary>
    /// Clip a is the one-shot for every model change (pag 1, 5, 9 … 41 and 45, plus the wrap). Clip
    /// b is the looping clip of each model's fourth tap, and clip c is pollito's one-shot for its
    /// second and third taps.
    /// </summary>
    public AudioClip a;

    public AudioClip b;

    public AudioClip c;

    /// <summary>
    /// Clips d through m are each played on the second and third taps of one model, in order: d
    /// gallina, e gallo, f pavo, g paloma, h gato, i perro, j cabra, k cordero, l vaca, m toro.
    /// </summary>
    public AudioClip d;

    public AudioClip e;

    public AudioClip f;

    public AudioClip g;

    public AudioClip h;

    public AudioClip i;

    public AudioClip j;

    public AudioClip k;

    public AudioClip l;

    public AudioClip m;

    /// <summary>
    /// Looping clip for pag 46. It replaces b as the source's clip there and is ended only by the
    /// Stop call in the wrap branch.
    /// </summary>
    public AudioClip n;


    /// <summary>
    /// Forces the counter to 0 when the component starts, overriding any value saved in the scene,
    /// so the first release lands on step 1 rather than somewhere mid-cycle.
    /// </summary>
    public virtual void Start()
    {
        pag = 0;
    }

    /// <summary>
    /// Unity calls this when a mouse press that began over this object's collider is released over
    /// it. Each call handles exactly one step; nothing runs between taps, so any sound or animation
    /// started here keeps going until a later tap changes it. Starting from 0, the first release
    /// runs the pag == 1 step and the 47th runs the wrap.
    /// </summary>
    public virtual void OnMouseUp()
    {
        // No bound is applied here; the wrap branch stores 1 itself, so after each release pag is
        // between 1 and 46 and only briefly reaches 47.
        pag++;
            // Step 1 runs only in the first cycle. Later cycles do the same animation and sound
            // inside the wrap branch and then carry on at pag 2.
            if (pag == 1)
            {
                // The one place the center is written. Later branches change only size, so the
                // collider stays centered on its object's origin for the rest of the session.
                box_collider.center = new Vector3(0, 0, 0);
                // CrossFade blends into state "a", and PlayQueued adds "b" to start once the other
                // animations on this component have finished, so one tap yields a two-part motion.
                // The wrap branch repeats this exact pair.
                pollito.GetComponent<Animation>().CrossFade("a");
                pollito.GetComponent<Animation>().PlayQueued("b");
                // PlayOneShot plays clip a without changing the source's clip, so it can overlap
                // sounds already playing on the same source.
                GetComponent<AudioSource>().PlayOneShot(a);
            }
            else
            {
                // Pollito's second and third taps use different animation states ("d", then "e")
                // with the same clip c. Every later model plays the same animation on both of
                // those taps.
                if (pag == 2)
                {
                    // Crossfading from whatever is running, including a "b" still queued from step
                    // 1, keeps the change smooth even when taps come quickly.
                    pollito.GetComponent<Animation>().CrossFade("d");
                    pollito.GetComponent<Animation>().PlayQueued("b");
                    GetComponent<AudioSource>().PlayOneShot(c);
                }
                else
                {
                    if (pag == 3)
                    {
                        // Same shape as step 2 with state "e". Both steps queue "b" after the
                        // crossfade, so either one ends in the same follow-up motion.
                        pollito.GetComponent<Animation>().CrossFade("e");
                        pollito.GetComponent<Animation>().PlayQueued("b");
                        GetComponent<AudioSource>().PlayOneShot(c);
                    }
                    else
                    {
                        // Fourth tap of pollito. It uses state "c" here, while every later model's
                        // fourth tap crossfades to "a".
                        if (pag == 4)
                        {
                            pollito.GetComponent<Animation>().CrossFade("c");
                            // Loop is set before Play so clip b repeats until the next tap's Stop.
                            // Nothing in this class sets loop back to false, so the source stays
                            // in looping mode from here on; later looping steps set it again
                            // anyway.
                            GetComponent<AudioSource>().loop = true;
                            GetComponent<AudioSource>().clip = b;
                            // Play starts the source's assigned clip, now b, unlike the one-shots
                            // used on the other steps.
                            GetComponent<AudioSource>().Play();
                        }
                        else
                        {
                            // First tap of gallina and the template for every model change up to
                            // pag 41: stop the loop, resize the collider, hide the previous model,
                            // show the new one, queue its "c" animation and play clip a.
                            if (pag == 5)
                            {
                                // Stop ends the looping clip b started at pag 4; without it the
                                // loop would keep sounding under the new model's one-shots for the
                                // rest of the model.
                                GetComponent<AudioSource>().clip = b;
                                GetComponent<AudioSource>().Stop();
                                // Gallina's collider is 0.08 × 0.6 × 0.12, set around the center
                                // fixed at pag 1.
                                box_collider.size = new Vector3(0.08f, 0.6f, 0.12f);
                                // The previous model is hidden just before the next is shown, so
                                // exactly one model is active after each model change in a cycle.
                                pollito.SetActive(false);
                                gallina.SetActive(true);
                                // PlayQueued rather than CrossFade: "c" waits for anything already
                                // playing on this Animation to finish. On a freshly activated
                                // model that usually means it starts at once.
                                gallina.GetComponent<Animation>().PlayQueued("c");
                                GetComponent<AudioSource>().PlayOneShot(a);
                            }
                            else
                            {
                                if (pag == 6)
                                {
                                    // Gallina's second and third taps (pag 6 and 7) are the same:
                                    // crossfade to "b", queue "c" after it and play clip d.
                                    gallina.GetComponent<Animation>().CrossFade("b");
                                    gallina.GetComponent<Animation>().PlayQueued("c");
                                    // Clip d is played as a one-shot, so the source's clip stays b
                                    // from earlier steps and a quick second tap layers a second
                                    // copy over the first.
                                    GetComponent<AudioSource>().PlayOneShot(d);
                                }
                                else
                                {
                                    if (pag == 7)
                                    {
                                        // Repeats pag 6, so the third tap gives the same motion
                                        // and sound again.
                                        gallina.GetComponent<Animation>().CrossFade("b");
                                        gallina.GetComponent<Animation>().PlayQueued("c");
                                        GetComponent<AudioSource>().PlayOneShot(d);
                                    }
                                    else
                                    {
                                        if (pag == 8)
                                        {
                                            // From gallina on, the looping step crossfades to "a"
                                            // and queues nothing after it, so the model stays in
                                            // "a" while clip b loops.
                                            gallina.GetComponent<Animation>().CrossFade("a");
                                            GetComponent<AudioSource>().loop = true;
                                            GetComponent<AudioSource>().clip = b;
                                            // Clip b is reassigned before Play even though no step
                                            // since pag 4 has changed the clip, so this step works
                                            // regardless of what the source held before.
                                            GetComponent<AudioSource>().Play();
                                        }
                                        else
                                        {
                                            // Gallo comes in at pag 9 = 4 × 2 + 1, following the
                                            // same model-change pattern as pag 5.
                                            if (pag == 9)
                                            {
                                                GetComponent<AudioSource>().clip = b;
                                                GetComponent<AudioSource>().Stop();
                                                // Gallo's collider is 0.12 × 0.6 × 0.12, deeper on x
                                                // than gallina's 0.08.
                                                box_collider.size = new Vector3(0.12f, 0.6f, 0.12f);
                                                gallina.SetActive(false);
                                                gallo.SetActive(true);
                                                gallo.GetComponent<Animation>().PlayQueued("c");
                                                GetComponent<AudioSource>().PlayOneShot(a);
                                            }
                                            else
                                            {
                                                if (pag == 10)
                                                {
                                                    // Gallo's second tap plays clip e; pag 11 below
                                                    // repeats it unchanged.
                                                    gallo.GetComponent<Animation>().CrossFade("b");
                                                    gallo.GetComponent<Animation>().PlayQueued("c");
                                                    GetComponent<AudioSource>().PlayOneShot(e);
                                                }
                                                else
                                                {
                                                    if (pag == 11)
                                                    {
                                                        // Identical to pag 10: crossfade "b", queue "c",
                                                        // clip e.
                                                        gallo.GetComponent<Animation>().CrossFade("b");
                                                        gallo.GetComponent<Animation>().PlayQueued("c");
                                                        GetComponent<AudioSource>().PlayOneShot(e);
                                                    }
                                                    else
                                                    {
                                                        if (pag == 12)
                                                        {
                                                            // Looping step for gallo; clip b repeats until
                                                            // pavo's first tap stops it.
                                                            gallo.GetComponent<Animation>().CrossFade("a");
                                                            GetComponent<AudioSource>().loop = true;
                                                            GetComponent<AudioSource>().clip = b;
                                                            GetComponent<AudioSource>().Play();
                                                        }
                                                        else
                                                        {
                                                            // Pavo comes in at pag 13. As with every model
                                                            // change, stopping the loop comes first so clip a is
                                                            // heard alone.
                                                            if (pag == 13)
                                                            {
                                                                GetComponent<AudioSource>().clip = b;
                                                                GetComponent<AudioSource>().Stop();
                                                                // Pavo's collider is a narrower 0.1 × 0.6 × 0.1.
                                                                box_collider.size = new Vector3(0.1f, 0.6f, 0.1f);
                                                                gallo.SetActive(false);
                                                                pavo.SetActive(true);
                                                                pavo.GetComponent<Animation>().PlayQueued("c");
                                                                GetComponent<AudioSource>().PlayOneShot(a);
                                                            }
                                                            else
                                                            {
                                                                if (pag == 14)
                                                                {
                                                                    // Pavo's second and third taps (pag 14 and 15) play
                                                                    // clip f.
                                                                    pavo.GetComponent<Animation>().CrossFade("b");
                                                                    pavo.GetComponent<Animation>().PlayQueued("c");
                                                                    GetComponent<AudioSource>().PlayOneShot(f);
                                                                }
                                                                else
                                                                {
                                                                    if (pag == 15)
                                                                    {
                                                                        // Same as pag 14, so repeated taps here only replay
                                                                        // the same motion and clip.
                                                                        pavo.GetComponent<Animation>().CrossFade("b");
                                                                        pavo.GetComponent<Animation>().PlayQueued("c");
                                                                        GetComponent<AudioSource>().PlayOneShot(f);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (pag == 16)
                                                                        {
                                                                            // Looping step for pavo at pag 16.
                                                                            pavo.GetComponent<Animation>().CrossFade("a");
                                                                            GetComponent<AudioSource>().loop = true;
                                                                            GetComponent<AudioSource>().clip = b;
                                                                            GetComponent<AudioSource>().Play();
                                                                        }
                                                                        else
                                                                        {
                                                                            // Paloma comes in at pag 17, the fifth model (k =
                                                                            // 4).
                                                                            if (pag == 17)
                                                                            {
                                                                                GetComponent<AudioSource>().clip = b;
                                                                                GetComponent<AudioSource>().Stop();
                                                                                // Paloma's collider is 0.08 × 0.24 × 0.08, much
                                                                                // shorter on y than the birds before it.
                                                                                box_collider.size = new Vector3(0.08f, 0.24f, 0.08f);
                                                                                pavo.SetActive(false);
                                                                                paloma.SetActive(true);
                                                                                paloma.GetComponent<Animation>().PlayQueued("c");
                                                                                GetComponent<AudioSource>().PlayOneShot(a);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (pag == 18)
                                                                                {
                                                                                    // Paloma's second and third taps (pag 18 and 19)
                                                                                    // play clip g.
                                                                                    paloma.GetComponent<Animation>().CrossFade("b");
                                                                                    paloma.GetComponent<Animation>().PlayQueued("c");
                                                                                    GetComponent<AudioSource>().PlayOneShot(g);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (pag == 19)
                                                                                    {
                                                                                        // Duplicate of pag 18: crossfade "b", queue "c",
                                                                                        // clip g.
                                                                                        paloma.GetComponent<Animation>().CrossFade("b");
                                                                                        paloma.GetComponent<Animation>().PlayQueued("c");
                                                                                        GetComponent<AudioSource>().PlayOneShot(g);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (pag == 20)
                                                                                        {
                                                                                            // Looping step for paloma at pag 20.
                                                                                            paloma.GetComponent<Animation>().CrossFade("a");
                                                                                            GetComponent<AudioSource>().loop = true;
                                                                                            GetComponent<AudioSource>().clip = b;
                                                                                            GetComponent<AudioSource>().Play();
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Gato comes in at pag 21. The camera is left
                                                                                            // unchanged here, so it still has its initial view
                                                                                            // in the first cycle or 20 after a wrap.
                                                                                            if (pag == 21)
                                                                                            {
                                                                                                GetComponent<AudioSource>().clip = b;
                                                                                                GetComponent<AudioSource>().Stop();
                                                                                                // Gato's collider is 0.11 × 0.34 × 0.11.
                                                                                                box_collider.size = new Vector3(0.11f, 0.34f, 0.11f);
                                                                                                paloma.SetActive(false);
                                                                                                gato.SetActive(true);
                                                                                                gato.GetComponent<Animation>().PlayQueued("c");
                                                                                                GetComponent<AudioSource>().PlayOneShot(a);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (pag == 22)
                                                                                                {
                                                                                                    // Gato's second and third taps (pag 22 and 23) play
                                                                                                    // clip h.
                                                                                                    gato.GetComponent<Animation>().CrossFade("b");
                                                                                                    gato.GetComponent<Animation>().PlayQueued("c");
                                                                                                    GetComponent<AudioSource>().PlayOneShot(h);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (pag == 23)
                                                                                                    {
                                                                                                        // Same as pag 22.
                                                                                                        gato.GetComponent<Animation>().CrossFade("b");
                                                                                                        gato.GetComponent<Animation>().PlayQueued("c");
                                                                                                        GetComponent<AudioSource>().PlayOneShot(h);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (pag == 24)
                                                                                                        {
                                                                                                            // Looping step for gato at pag 24.
                                                                                                            gato.GetComponent<Animation>().CrossFade("a");
                                                                                                            GetComponent<AudioSource>().loop = true;
                                                                                                            GetComponent<AudioSource>().clip = b;
                                                                                                            GetComponent<AudioSource>().Play();
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // Perro comes in at pag 25. This is the first model
                                                                                                            // change that also touches the camera, as well as
                                                                                                            // the usual stop, resize, swap and clip a.
                                                                                                            if (pag == 25)
                                                                                                            {
                                                                                                                GetComponent<AudioSource>().clip = b;
                                                                                                                GetComponent<AudioSource>().Stop();
                                                                                                                // Perro's collider is 0.14 × 0.7 × 0.4, the first
                                                                                                                // one noticeably deeper on z than on x.
                                                                                                                box_collider.size = new Vector3(0.14f, 0.7f, 0.4f);
                                                                                                                gato.SetActive(false);
                                                                                                                // Field of view becomes 25 and stays so through
                                                                                                                // perro, cabra and cordero until pag 37 changes it.
                                                                                                                cam.fieldOfView = 25;
                                                                                                                perro.SetActive(true);
                                                                                                                perro.GetComponent<Animation>().PlayQueued("c");
                                                                                                                GetComponent<AudioSource>().PlayOneShot(a);
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if (pag == 26)
                                                                                                                {
                                                                                                                    // Perro's second and third taps (pag 26 and 27) play
                                                                                                                    // clip i.
                                                                                                                    perro.GetComponent<Animation>().CrossFade("b");
                                                                                                                    perro.GetComponent<Animation>().PlayQueued("c");
                                                                                                                    GetComponent<AudioSource>().PlayOneShot(i);
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if (pag == 27)
                                                                                                                    {
                                                                                                                        // Same as pag 26.
                                                                                                                        perro.GetComponent<Animation>().CrossFade("b");
                                                                                                                        perro.GetComponent<Animation>().PlayQueued("c");
                                                                                                                        GetComponent<AudioSource>().PlayOneShot(i);
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        if (pag == 28)
                                                                                                                        {
                                                                                                                            // Looping step for perro at pag 28.
                                                                                                                            perro.GetComponent<Animation>().CrossFade("a");
                                                                                                                            GetComponent<AudioSource>().loop = true;
                                                                                                                            GetComponent<AudioSource>().clip = b;
                                                                                                                            GetComponent<AudioSource>().Play();
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            // Cabra comes in at pag 29, keeping the field of
                                                                                                                            // view of 25 set for perro.
                                                                                                                            if (pag == 29)
                                                                                                                            {
                                                                                                                                GetComponent<AudioSource>().clip = b;
                                                                                                                                GetComponent<AudioSource>().Stop();
                                                                                                                                // Cabra's collider is 0.14 × 0.8 × 0.33.
                                                                                                                                box_collider.size = new Vector3(0.14f, 0.8f, 0.33f);
                                                                                                                                perro.SetActive(false);
                                                                                                                                cabra.SetActive(true);
                                                                                                                                cabra.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                GetComponent<AudioSource>().PlayOneShot(a);
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                if (pag == 30)
                                                                                                                                {
                                                                                                                                    // Cabra's second and third taps (pag 30 and 31) play
                                                                                                                                    // clip j.
                                                                                                                                    cabra.GetComponent<Animation>().CrossFade("b");
                                                                                                                                    cabra.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                    GetComponent<AudioSource>().PlayOneShot(j);
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    if (pag == 31)
                                                                                                                                    {
                                                                                                                                        // Same as pag 30.
                                                                                                                                        cabra.GetComponent<Animation>().CrossFade("b");
                                                                                                                                        cabra.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                        GetComponent<AudioSource>().PlayOneShot(j);
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                    {
                                                                                                                                        if (pag == 32)
                                                                                                                                        {
                                                                                                                                            // Looping step for cabra at pag 32.
                                                                                                                                            cabra.GetComponent<Animation>().CrossFade("a");
                                                                                                                                            GetComponent<AudioSource>().loop = true;
                                                                                                                                            GetComponent<AudioSource>().clip = b;
                                                                                                                                            GetComponent<AudioSource>().Play();
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                        {
                                                                                                                                            // Cordero comes in at pag 33 (k = 8), still at field
                                                                                                                                            // of view 25.
                                                                                                                                            if (pag == 33)
                                                                                                                                            {
                                                                                                                                                GetComponent<AudioSource>().clip = b;
                                                                                                                                                GetComponent<AudioSource>().Stop();
                                                                                                                                                // Cordero's collider is 0.17 × 0.8 × 0.33, wider on
                                                                                                                                                // x than cabra's.
                                                                                                                                                box_collider.size = new Vector3(0.17f, 0.8f, 0.33f);
                                                                                                                                                cabra.SetActive(false);
                                                                                                                                                cordero.SetActive(true);
                                                                                                                                                cordero.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                                GetComponent<AudioSource>().PlayOneShot(a);
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                            {
                                                                                                                                                if (pag == 34)
                                                                                                                                                {
                                                                                                                                                    // Cordero's second and third taps (pag 34 and 35)
                                                                                                                                                    // play clip k.
                                                                                                                                                    cordero.GetComponent<Animation>().CrossFade("b");
                                                                                                                                                    cordero.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                                    GetComponent<AudioSource>().PlayOneShot(k);
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                    if (pag == 35)
                                                                                                                                                    {
                                                                                                                                                        // Same as pag 34.
                                                                                                                                                        cordero.GetComponent<Animation>().CrossFade("b");
                                                                                                                                                        cordero.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                                        GetComponent<AudioSource>().PlayOneShot(k);
                                                                                                                                                    }
                                                                                                                                                    else
                                                                                                                                                    {
                                                                                                                                                        if (pag == 36)
                                                                                                                                                        {
                                                                                                                                                            // Looping step for cordero at pag 36.
                                                                                                                                                            cordero.GetComponent<Animation>().CrossFade("a");
                                                                                                                                                            GetComponent<AudioSource>().loop = true;
                                                                                                                                                            GetComponent<AudioSource>().clip = b;
                                                                                                                                                            GetComponent<AudioSource>().Play();
                                                                                                                                                        }
                                                                                                                                                        else
                                                                                                                                                        {
                                                                                                                                                            // Vaca comes in at pag 37, the only model change
                                                                                                                                                            // that moves the camera. The view both rises and
                                                                                                                                                            // widens here and stays that way through vaca, toro
                                                                                                                                                            // and the tractor.
                                                                                                                                                            if (pag == 37)
                                                                                                                                                            {
                                                                                                                                                                // Translate with no space argument moves along the
                                                                                                                                                                // camera's own up axis. The wrap moves it by -0.8
                                                                                                                                                                // the same way, and each cycle passes pag 37 exactly
                                                                                                                                                                // once before a wrap, so the height does not drift
                                                                                                                                                                // across cycles as long as the camera is not rotated
                                                                                                                                                                // in between.
                                                                                                                                                                cam.transform.Translate(0, 0.8f, 0);
                                                                                                                                                                GetComponent<AudioSource>().clip = b;
                                                                                                                                                                GetComponent<AudioSource>().Stop();
                                                                                                                                                                // Vaca's collider jumps to 0.3 × 1.6 × 0.98, roughly
                                                                                                                                                                // twice the height of cordero's.
                                                                                                                                                                box_collider.size = new Vector3(0.3f, 1.6f, 0.98f);
                                                                                                                                                                cordero.SetActive(false);
                                                                                                                                                                // Field of view goes from 25 to 50 together with the
                                                                                                                                                                // camera lift above.
                                                                                                                                                                cam.fieldOfView = 50;
                                                                                                                                                                vaca.SetActive(true);
                                                                                                                                                                vaca.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                                                GetComponent<AudioSource>().PlayOneShot(a);
                                                                                                                                                            }
                                                                                                                                                            else
                                                                                                                                                            {
                                                                                                                                                                if (pag == 38)
                                                                                                                                                                {
                                                                                                                                                                    // Vaca's second and third taps (pag 38 and 39) play
                                                                                                                                                                    // clip l.
                                                                                                                                                                    vaca.GetComponent<Animation>().CrossFade("b");
                                                                                                                                                                    vaca.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                                                    GetComponent<AudioSource>().PlayOneShot(l);
                                                                                                                                                                }
                                                                                                                                                                else
                                                                                                                                                                {
                                                                                                                                                                    if (pag == 39)
                                                                                                                                                                    {
                                                                                                                                                                        // Same as pag 38.
                                                                                                                                                                        vaca.GetComponent<Animation>().CrossFade("b");
                                                                                                                                                                        vaca.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                                                        GetComponent<AudioSource>().PlayOneShot(l);
                                                                                                                                                                    }
                                                                                                                                                                    else
                                                                                                                                                                    {
                                                                                                                                                                        if (pag == 40)
                                                                                                                                                                        {
                                                                                                                                                                            // Looping step for vaca at pag 40.
                                                                                                                                                                            vaca.GetComponent<Animation>().CrossFade("a");
                                                                                                                                                                            GetComponent<AudioSource>().loop = true;
                                                                                                                                                                            GetComponent<AudioSource>().clip = b;
                                                                                                                                                                            GetComponent<AudioSource>().Play();
                                                                                                                                                                        }
                                                                                                                                                                        else
                                                                                                                                                                        {
                                                                                                                                                                            // Toro comes in at pag 41, the last animal model
                                                                                                                                                                            // change.
                                                                                                                                                                            if (pag == 41)
                                                                                                                                                                            {
                                                                                                                                                                                GetComponent<AudioSource>().clip = b;
                                                                                                                                                                                GetComponent<AudioSource>().Stop();
                                                                                                                                                                                // Toro's collider is 0.36 × 1.6 × 0.98. The tractor
                                                                                                                                                                                // step makes no resize, so this size stays until the
                                                                                                                                                                                // wrap.
                                                                                                                                                                                box_collider.size = new Vector3(0.36f, 1.6f, 0.98f);
                                                                                                                                                                                vaca.SetActive(false);
                                                                                                                                                                                toro.SetActive(true);
                                                                                                                                                                                toro.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                                                                GetComponent<AudioSource>().PlayOneShot(a);
                                                                                                                                                                            }
                                                                                                                                                                            else
                                                                                                                                                                            {
                                                                                                                                                                                if (pag == 42)
                                                                                                                                                                                {
                                                                                                                                                                                    // Toro's second and third taps (pag 42 and 43) play
                                                                                                                                                                                    // clip m.
                                                                                                                                                                                    toro.GetComponent<Animation>().CrossFade("b");
                                                                                                                                                                                    toro.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                                                                    GetComponent<AudioSource>().PlayOneShot(m);
                                                                                                                                                                                }
                                                                                                                                                                                else
                                                                                                                                                                                {
                                                                                                                                                                                    if (pag == 43)
                                                                                                                                                                                    {
                                                                                                                                                                                        // Same as pag 42.
                                                                                                                                                                                        toro.GetComponent<Animation>().CrossFade("b");
                                                                                                                                                                                        toro.GetComponent<Animation>().PlayQueued("c");
                                                                                                                                                                                        GetComponent<AudioSource>().PlayOneShot(m);
                                                                                                                                                                                    }
                                                                                                                                                                                    else
                                                                                                                                                                                    {
                                                                                                                                                                                        if (pag == 44)
                                                                                                                                                                                        {
                                                                                                                                                                                            // Looping step for toro at pag 44; the loop runs
                                                                                                                                                                                            // until pag 45 stops it.
                                                                                                                                                                                            toro.GetComponent<Animation>().CrossFade("a");
                                                                                                                                                                                            GetComponent<AudioSource>().loop = true;
                                                                                                                                                                                            GetComponent<AudioSource>().clip = b;
                                                                                                                                                                                            GetComponent<AudioSource>().Play();
                                                                                                                                                                                        }
                                                                                                                                                                                        else
                                                                                                                                                                                        {
                                                                                                                                                                                            // Tractor step 1 at pag 45: stop the loop, swap toro
                                                                                                                                                                                            // for the tractor and play clip a, with no collider
                                                                                                                                                                                            // or animation change.
                                                                                                                                                                                            if (pag == 45)
                                                                                                                                                                                            {
                                                                                                                                                                                                GetComponent<AudioSource>().clip = b;
                                                                                                                                                                                                GetComponent<AudioSource>().Stop();
                                                                                                                                                                                                // Toro is hidden here, so at pag 46 and at the wrap
                                                                                                                                                                                                // only the tractor and later the smoke are active.
                                                                                                                                                                                                toro.SetActive(false);
                                                                                                                                                                                                tractor.SetActive(true);
                                                                                                                                                                                                GetComponent<AudioSource>().PlayOneShot(a);
                                                                                                                                                                                            }
                                                                                                                                                                                            else
                                                                                                                                                                                            {
                                                                                                                                                                                                if (pag == 46)
                                                                                                                                                                                                {
                                                                                                                                                                                                    // Loop is still true from pag 44 but is set again
                                                                                                                                                                                                    // here. What changes is the clip, so Play starts n
                                                                                                                                                                                                    // instead of b.
                                                                                                                                                                                                    GetComponent<AudioSource>().loop = true;
                                                                                                                                                                                                    GetComponent<AudioSource>().clip = n;
                                                                                                                                                                                                    GetComponent<AudioSource>().Play();
                                                                                                                                                                                                    // Smoke is turned on here; the wrap branch turns it
                                                                                                                                                                                                    // off again.
                                                                                                                                                                                                    humo.SetActive(true);
                                                                                                                                                                                                }
                                                                                                                                                                                                else
                                                                                                                                                                                                {
                                                                                                                                                                                                    // Wrap branch, reached on the 47th tap and any value
                                                                                                                                                                                                    // past it. It undoes every per-cycle change: camera
                                                                                                                                                                                                    // height, looping sound, collider size, field of
                                                                                                                                                                                                    // view, which model is visible and the smoke.
                                                                                                                                                                                                    cam.transform.Translate(0, -0.8f, 0);
                                                                                                                                                                                                    // Puts clip b back as the source's clip in place of
                                                                                                                                                                                                    // n, and Stop ends the looping n.
                                                                                                                                                                                                    GetComponent<AudioSource>().clip = b;
                                                                                                                                                                                                    GetComponent<AudioSource>().Stop();
                                                                                                                                                                                                    // 0.06 × 0.17 × 0.06 is pollito's size from the
                                                                                                                                                                                                    // second cycle on. The first cycle never sets it, so
                                                                                                                                                                                                    // until the first wrap pollito uses whatever size
                                                                                                                                                                                                    // the collider has in the scene.
                                                                                                                                                                                                    box_collider.size = new Vector3(0.06f, 0.17f, 0.06f);
                                                                                                                                                                                                    // Twenty is the field of view each cycle after the
                                                                                                                                                                                                    // first starts with; the first cycle starts from the
                                                                                                                                                                                                    // camera's scene value instead.
                                                                                                                                                                                                    cam.fieldOfView = 20;
                                                                                                                                                                                                    // In a normal cycle only the tractor and humo are on
                                                                                                                                                                                                    // at this point, but setting all thirteen objects
                                                                                                                                                                                                    // leaves pollito as the only one shown whatever
                                                                                                                                                                                                    // state they were in.
                                                                                                                                                                                                    pollito.SetActive(true);
                                                                                                                                                                                                    gallina.SetActive(false);
                                                                                                                                                                                                    gallo.SetActive(false);
                                                                                                                                                                                                    pavo.SetActive(false);
                                                                                                                                                                                                    paloma.SetActive(false);
                                                                                                                                                                                                    gato.SetActive(false);
                                                                                                                                                                                                    perro.SetActive(false);
                                                                                                                                                                                                    cabra.SetActive(false);
                                                                                                                                                                                                    cordero.SetActive(false);
                                                                                                                                                                                                    vaca.SetActive(false);
                                                                                                                                                                                                    toro.SetActive(false);
                                                                                                                                                                                                    tractor.SetActive(false);
                                                                                                                                                                                                    humo.SetActive(false);
                                                                                                                                                                                                    // Replays step 1's motion and sound, so the wrap
                                                                                                                                                                                                    // both resets the scene and counts as the first tap
                                                                                                                                                                                                    // of the new cycle.
                                                                                                                                                                                                    pollito.GetComponent<Animation>().CrossFade("a");
                                                                                                                                                                                                    pollito.GetComponent<Animation>().PlayQueued("b");
                                                                                                                                                                                                    GetComponent<AudioSource>().PlayOneShot(a);
                                                                                                                                                                                                    // Storing 1 rather than 0 makes the next release run
                                                                                                                                                                                                    // pag == 2, so pollito's opening step is not played
                                                                                                                                                                                                    // twice.
                                                                                                                                                                                                    pag = 1;
                                                                                                                                                                                                }
                                                                                                                                                                                            }
                                                                                                                                                                                        }
                                                                                                                                                                                    }
                                                                                                                                                                                }
                                                                                                                                                                            }
                                                                                                                                                                        }
                                                                                                                                                                    }
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
    }
}
