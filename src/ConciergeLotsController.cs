/*
 * A draggable figure whose Animator plays only while it is being dragged. Start records the local
 * position of EnterStaticButton as the target. In hard mode, releasing the drag plays a voice clip
 * and slides the figure back to that target over duration seconds along animCurve.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ConciergeLotsController : MonoBehaviour
{
    GameObject enterButton;
    public Vector3 inPosition;
    Animator animator;
    public AudioClip enAudio;
    public AnimationCurve animCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
    public float duration = 1f;

    public void Dragged()
    {
        animator.speed = 1f;
        transform.position = Input.mousePosition;
    }

    public void EndDragged()
    {
        animator.speed = 0f;
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            // In normal mode the figure simply stays where it was dropped.
            StartCoroutine(StartSlide());
        }
    }

    void Start()
    {
        enterButton = GameObject.Find("EnterStaticButton");
        inPosition = enterButton.transform.localPosition;
        animator = GetComponent<Animator>();
        animator.speed = 0f;
    }

    /// <summary>
    /// Each frame, the position is set to the start point plus the offset times the curve value at
    /// the elapsed fraction. With the default linear curve and duration 1, the figure is a quarter
    /// of the way there at 0.25 s.
    /// </summary>
    IEnumerator StartSlide()
    {
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            // Non-Japanese systems swap in the English clip. Otherwise the AudioSource keeps the
            // clip it already has.
            GetComponent<AudioSource>().clip = enAudio;
        }
        GetComponent<AudioSource>().Play();
        animator.speed = 1f;
        var startTime = Time.time;
        var startPos = transform.localPosition;
        var moveDistance = inPosition - startPos;
        while (Time.time - startTime < duration)
        {
            transform.localPosition = startPos + moveDistance * animCurve.Evaluate((Time.time - startTime) / duration);
            yield return null;
        }
        // The final assignment lands exactly on the target even when the last frame overshoots the
        // duration.
        transform.localPosition = startPos + moveDistance;
        animator.speed = 0f;
    }

    void Update()
    {

    }
}
