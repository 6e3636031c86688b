/*
 * A draggable figure with a Talk bubble. It plays its voice clip once at start, English on
 * non-Japanese systems, and the first drag destroys the bubble. While dragged it follows the
 * pointer with its Animator running. On release in hard mode it slides to the local position that
 * EnterStaticButton had at start, over duration seconds along animCurve.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ConciergeTalkMoving : MonoBehaviour
{
    public AudioClip enAudio;
    GameObject talk;
    GameObject enterButton;
    public Vector3 inPosition;
    Animator animator;
    public AnimationCurve animCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
    public float duration = 1f;

    public void Dragged()
    {
        Destroy(talk);
        // Stopping the coroutines halts any slide in progress, so the drag takes over at once.
        StopAllCoroutines();
        animator.speed = 1f;
        transform.position = Input.mousePosition;
    }

    public void EndDragged()
    {
        animator.speed = 0f;
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            StartCoroutine(StartSlide());
        }
    }

    void Start()
    {
        talk = GameObject.Find("Talk");
        enterButton = GameObject.Find("EnterStaticButton");
        inPosition = enterButton.transform.localPosition;
        animator = GetComponent<Animator>();
        // A speed of 0 holds the animation still until a drag or slide sets it to 1.
        animator.speed = 0f;

        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            GetComponent<AudioSource>().clip = enAudio;
        }
        GetComponent<AudioSource>().Play();
    }

    IEnumerator StartSlide()
    {
        animator.speed = 1f;
        var startTime = Time.time;
        var startPos = transform.localPosition;
        var moveDistance = inPosition - startPos;
        while (Time.time - startTime < duration)
        {
            transform.localPosition = startPos + moveDistance * animCurve.Evaluate((Time.time - startTime) / duration);
            yield return null;
        }
        // Snapping to the start point plus the offset makes the end position exact, whatever the
        // frame timing.
        transform.localPosition = startPos + moveDistance;
        animator.speed = 0f;
    }

    void Update()
    {

    }
}
