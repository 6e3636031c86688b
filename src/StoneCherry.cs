/*
 * Plays a short sprite animation on this object's Image, then hides the image and reveals the
 * object named End. Start hides End and starts the animation. The coroutine shows End again after
 * about 4.55 seconds: two waits of 1.5 s, seven of 0.05 s and one of 1.2 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoneCherry : MonoBehaviour
{
    public Sprite finish1;
    public Sprite finish2;
    public Sprite finish3;
    public Sprite finish4;
    public Sprite finish5;
    public Sprite finish6;
    public Sprite finish7;
    public Sprite finish8;

    GameObject end;

    void Start()
    {
        // The coroutine is started before end is assigned. This still works because Stone waits
        // 1.5 s before its first step and does not touch end until its last step.
        this.StartCoroutine ("Stone");
        // GameObject.Find only sees active objects. End must be found while it is still active,
        // and the reference is kept so it can be shown again later.
        end = GameObject.Find ("End");
        end.SetActive (false);
    }

    private System.Collections.IEnumerator Stone()
    {
        yield return new WaitForSeconds(1.5f);
        this.gameObject.GetComponent<Image>().sprite = finish1;
        yield return new WaitForSeconds(1.5f);
        this.gameObject.GetComponent<Image>().sprite = finish2;
        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Image>().sprite = finish3;
        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Image>().sprite = finish4;
        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Image>().sprite = finish5;
        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Image>().sprite = finish6;
        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Image>().sprite = finish7;
        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<Image>().sprite = finish8;
        yield return new WaitForSeconds(0.05f);
        // Setting the alpha to zero hides the image but leaves the object active.
        this.gameObject.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
        yield return new WaitForSeconds(1.2f);
        end.SetActive (true);
    }

    private void Update()
    {

    }



}
