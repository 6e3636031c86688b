using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Scroll : MonoBehaviour {

    private GameObject scrollBar;
	private GameObject bgScroll;
	private bool fading;

	// Use this for initialization
	void Start () {
		
		scrollBar = GameObject.Find ("Handle");
        bgScroll = GameObject.Find("Scrollbar Vertical");
        // Both start invisible; later calls bring back only the handle, and the track stays
        // hidden.
        scrollBar.GetComponent<CanvasRenderer>().SetAlpha(0f);
        bgScroll.GetComponent<CanvasRenderer>().SetAlpha(0f);


    }

    /// <summary>
    /// Shows the handle at full opacity when scrolling starts.
    /// </summary>
    public void StartScroll()
    {

        scrollBar.GetComponent<CanvasRenderer>().SetAlpha(1f);

        
    }

    public void Scrolled()
    {

        // Started by name. Each call starts a new Fade, but while one runs the check makes it
        // return at once.
        StartCoroutine("Fade");
    }

    /// <summary>
    /// Runs only when no other Fade is running. It shows the handle for 2 seconds, then lowers
    /// alpha by 0.1 every 0.1 second, reaching 0 about 3 seconds after the start.
    /// </summary>
    IEnumerator Fade() 
    {
		if (!fading)
        {
            fading = true;
			scrollBar.GetComponent<CanvasRenderer>().SetAlpha(1f);

			yield return new WaitForSeconds(2.0f);

			scrollBar.GetComponent<CanvasRenderer>().SetAlpha(0.9f);


            yield return new WaitForSeconds(0.1f);

            scrollBar.GetComponent<CanvasRenderer>().SetAlpha(0.8f);


            yield return new WaitForSeconds(0.1f);

            scrollBar.GetComponent<CanvasRenderer>().SetAlpha(0.7f);


            yield return new WaitForSeconds(0.1f);

            scrollBar.GetComponent<CanvasRenderer>().SetAlpha(0.6f);


            yield return new WaitForSeconds(0.1f);

            scrollBar.GetComponent<CanvasRenderer>().SetAlpha(0.5f);


            yield return new WaitForSeconds(0.1f);

            scrollBar.GetComponent<CanvasRenderer>().SetAlpha(0.4f);


            yield return new WaitForSeconds(0.1f);

            scrollBar.GetComponent<CanvasRenderer>().SetAlpha(0.3f);


            yield return new WaitForSeconds(0.1f);

            scrollBar.GetComponent<CanvasRenderer>().SetAlpha(0.2f);


            yield return new WaitForSeconds(0.1f);

            scrollBar.GetComponent<CanvasRenderer>().SetAlpha(0.1f);


            yield return new WaitForSeconds(0.1f);

            scrollBar.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
            fading = false;
        }
    }

	// Update is called once per frame
	void Update () {
		
	}
}
