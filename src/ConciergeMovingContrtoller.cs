/*
 * A draggable figure that slides back to the local position of EnterStaticButton each time it is
 * released, and also slides there once at start. Dragging stops any running slide and plays the
 * Animator while the figure follows the pointer. Hard mode sets duration to 0.5 s, and the slide
 * loop rereads it every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ConciergeMovingContrtoller : MonoBehaviour
{
    public AudioClip enAudio;
    GameObject enterButton;
    public Vector3 inPosition;
    Animator animator;
    public AnimationCurve animCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
    public float duration = 1f;

    /// <summary>
    /// Stays false for the opening slide, so the voice clip is skipped at start and plays on every
    /// slide after a release.
    /// </summary>
    bool au;

    public void Dragged()
    {
        // Stopping the coroutines first keeps a running slide from pulling the figure away from
        // the pointer.
        StopAllCoroutines();
        animator.speed = 1f;
        transform.position = Input.mousePosition;
    }

    public void EndDragged()
    {
        animator.speed = 0f;
        StartCoroutine(StartSlide());
    }

    void Start()
    {
        au = false;
        enterButton = GameObject.Find("EnterStaticButton");
        inPosition = enterButton.transform.localPosition;
        animator = GetComponent<Animator>();
        StartCoroutine(StartSlide());
        // StartSlide has already run up to its first yield and set the speed to 1. Zeroing it here
        // freezes the animation during the opening slide.
        animator.speed = 0f;
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            duration = 0.5f;
        }
    }

    IEnumerator StartSlide()
    {
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            GetComponent<AudioSource>().clip = enAudio;
        }
        if (au)
        {
            GetComponent<AudioSource>().Play();
        }
        au = true;
        animator.speed = 1f;
        var startTime = Time.time;
        var startPos = transform.localPosition;
        var moveDistance = inPosition - startPos;
        while (Time.time - startTime < duration)
        {
            // With the default linear curve and duration 0.5, the figure is halfway to the target
            // after 0.25 s.
            transform.localPosition = startPos + moveDistance * animCurve.Evaluate((Time.time - startTime) / duration);
            yield return null;
        }
        transform.localPosition = startPos + moveDistance;
        animator.speed = 0f;
    }

    void Update()
    {

    }
}
