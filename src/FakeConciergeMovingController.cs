/*
 * Lets a UI object be dragged under the pointer. On release, it slides back along animCurve to the
 * local position Faker had at Start. The Animator is paused except during a drag or slide, and
 * HARD mode shortens the slide to 0.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FakeConciergeMovingController : MonoBehaviour
{
    private GameObject enterButton;

    public Vector3 inPosition;

    Animator animator;

    public AudioClip enAudio;

    bool au;

    public AnimationCurve animCurve = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
    public float duration = 1.0f;

    public void Dragged()
    {
        // Stopping coroutines cancels any slide in progress, so it cannot pull the object away
        // from the pointer.
        StopAllCoroutines();
        animator.speed = 1f;
        gameObject.transform.position = Input.mousePosition;
    }

    public void EndDragged()
    {
        animator.speed = 0f;
        StartCoroutine(StartSlide());

    }

    void Start()
    {
        enterButton = GameObject.Find("Faker");
        inPosition = enterButton.transform.localPosition;

        animator = GetComponent<Animator>();

        // The first slide starts here and runs at once up to its first yield, which sets
        // animator.speed, so animator is assigned above.
        StartCoroutine(StartSlide());

        // This runs after the first slide has yielded, so the animator stays paused through that
        // opening slide.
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

        // au is false only for the first slide, so that slide is silent and every later one plays
        // the clip.
        if (au == true)
        {
            GetComponent<AudioSource>().Play();
        }

        au = true;
        animator.speed = 1f;

        float startTime = Time.time;
        Vector3 startPos = transform.localPosition;
        Vector3 moveDistance = inPosition - startPos;

        while (Time.time - startTime < duration)
        {
            // With duration 1 and the default linear curve, 0.25 seconds in puts the object a
            // quarter of the way from startPos to inPosition.
            transform.localPosition = startPos + moveDistance * animCurve.Evaluate((Time.time - startTime) / duration);
            yield return 0;
        }

        transform.localPosition = startPos + moveDistance;
        animator.speed = 0f;
    }

    // Update is called once per frame
    void Update()
    {

        
    }
}
