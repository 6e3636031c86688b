/*
 * Fades this UI element in and out once and then removes it. Start sets the CanvasRenderer alpha
 * to 0 and starts Fade. Fade raises the alpha in steps of 0.1 every 0.1 s up to 1, holds for 1 s,
 * steps back down to 0.1 and destroys the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlockFadeController : MonoBehaviour
{
    /// <summary>
    /// The timing is nine 0.1 s waits while rising, a 1 s hold at full alpha, and nine 0.1 s waits
    /// while falling, about 2.8 s in total. WaitForSeconds uses scaled time, so a time scale of 0
    /// halts the fade.
    /// </summary>
    IEnumerator Fade()
    {
        GetComponent<CanvasRenderer>().SetAlpha(0.1f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.2f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.3f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.4f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.5f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.6f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.7f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.8f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.9f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(1.0f);
        yield return new WaitForSeconds(1.0f);

        GetComponent<CanvasRenderer>().SetAlpha(0.9f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.8f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.7f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.6f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.5f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.4f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.3f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.2f);
        yield return new WaitForSeconds(0.1f);

        GetComponent<CanvasRenderer>().SetAlpha(0.1f);
        yield return new WaitForSeconds(0.1f);

        // Destroying the object ends the coroutine too. The last visible alpha is 0.1 and never
        // reaches 0.
        Destroy(gameObject);
    }


    void Start()
    {
        // Zeroing the alpha first keeps the element hidden until the coroutine applies its first
        // step.
        gameObject.GetComponent<CanvasRenderer>().SetAlpha(0f);
        // The coroutine is started by its name as a string, so renaming Fade means changing this
        // string as well.
        StartCoroutine("Fade");
    }

    void Update()
    {

    }
}
