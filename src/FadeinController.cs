/*
 * Scrolls the AdsFade object down toward StopAnchor and fades it in. StartScroll makes it
 * invisible, places it at StartAnchor, or at HardAnchor in HARD mode, and turns on the movement
 * that Update applies each frame. Movement lasts until the object is at or below StopAnchor.
 * Scrolled raises its alpha to full in ten steps. A saved EASTER value other than 0 blocks both
 * the movement and the fade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FadeinController : MonoBehaviour
{
    private GameObject adsFade;
    private GameObject startAnchor;
    private GameObject stopAnchor;
    private GameObject hardAnchor;

    private bool go;

    private int counter;
    private int wcounter;

    public void StartScroll()
    {
        // Alpha starts at 0, so the object stays hidden until Scrolled fades it in.
        adsFade.GetComponent<CanvasRenderer>().SetAlpha(0f);

        if (PlayerPrefs.GetString("MODE", "NORMAL") != "HARD")
        {
            adsFade.transform.position = startAnchor.transform.position;
        }
        else
        {
            adsFade.transform.position = hardAnchor.transform.position;
            counter = 0;
            wcounter = 0;
        }

        // go is never cleared, so every later frame that passes the checks in Update keeps moving
        // the object.
        go = true;
    }

    public void Scrolled()
    {
        if (PlayerPrefs.GetInt("EASTER", 0) == 0)
        {
            StartCoroutine("Fade");
        }
    }

    /// <summary>
    /// Steps alpha from 0.1 to 1 in tenths, 0.1 seconds apart, about 0.9 seconds in all.
    /// </summary>
    IEnumerator Fade()
    {
        adsFade.GetComponent<CanvasRenderer>().SetAlpha(0.1f);
        yield return new WaitForSeconds(0.1f);

        adsFade.GetComponent<CanvasRenderer>().SetAlpha(0.2f);
        yield return new WaitForSeconds(0.1f);

        adsFade.GetComponent<CanvasRenderer>().SetAlpha(0.3f);
        yield return new WaitForSeconds(0.1f);

        adsFade.GetComponent<CanvasRenderer>().SetAlpha(0.4f);
        yield return new WaitForSeconds(0.1f);

        adsFade.GetComponent<CanvasRenderer>().SetAlpha(0.5f);
        yield return new WaitForSeconds(0.1f);

        adsFade.GetComponent<CanvasRenderer>().SetAlpha(0.6f);
        yield return new WaitForSeconds(0.1f);

        adsFade.GetComponent<CanvasRenderer>().SetAlpha(0.7f);
        yield return new WaitForSeconds(0.1f);

        adsFade.GetComponent<CanvasRenderer>().SetAlpha(0.8f);
        yield return new WaitForSeconds(0.1f);

        adsFade.GetComponent<CanvasRenderer>().SetAlpha(0.9f);
        yield return new WaitForSeconds(0.1f);

        adsFade.GetComponent<CanvasRenderer>().SetAlpha(1f);
    }


    // Start is called before the first frame update
    void Start()
    {
        adsFade = GameObject.Find("AdsFade");
        startAnchor = GameObject.Find("StartAnchor");
        stopAnchor = GameObject.Find("StopAnchor");
        hardAnchor = GameObject.Find("HardAnchor");
    }

    // Update is called once per frame
    void Update()
    {
        if (go)
        {
            // Once the object is at or below StopAnchor's world height, nothing here moves it
            // again until StartScroll places it anew.
            if (adsFade.transform.position.y > stopAnchor.transform.position.y && PlayerPrefs.GetInt("EASTER", 0) == 0)
            {
                if (PlayerPrefs.GetString("MODE", "NORMAL") != "HARD")
                {
                    adsFade.transform.Translate(0f, -5f, 0f);
                }
                else
                {
                    counter++;

                    // In HARD mode, frames 1 to 62 move down 15 units each (930 in all). Frames 63
                    // to 125 move up 15 each (945) until wcounter hits 63 and both counters reset.
                    // Each 125-frame cycle therefore ends 15 units higher than it began.
                    if (counter >= 63)
                    {
                        wcounter++;

                        if (wcounter >= 63)
                        {
                            counter = 0;
                            wcounter = 0;
                        }

                        adsFade.transform.Translate(0f, 15f, 0f);
                    }
                    else
                    {
                        adsFade.transform.Translate(0f, -15f, 0f);
                    }
                }
                
            }
        }
    }
}
