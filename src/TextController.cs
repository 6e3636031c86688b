/*
 * Runs a typewriter-style dialogue. Each click shows the next scenario line in English or
 * Japanese, chosen by the system language. Characters appear at a fixed interval per character,
 * and a click during typing shows the rest at once. TextUpdate loads a line and, at certain line
 * indexes, swaps portraits and speaker names, fades ad images in or out, or sets the flags that
 * make Update spawn pairs of ad prefabs on a timer. Update does the typing, the click handling and
 * the spawning. StartCoroutine is called with method names as strings, so renaming a coroutine
 * breaks that call without a compile error.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextController : MonoBehaviour
{
    private string currentText = string.Empty;

    /// <summary>
    /// Seconds per character. A 20-character line at the default 0.05 takes 1.0 s to type out.
    /// </summary>
    [SerializeField] [Range(0.001f, 0.3f)] private float intervalForCharacterDisplay = 0.05f;

    GameObject progressbar;

    public GameObject leftPrefab;
    public GameObject rightPrefab;

    public Sprite angry;
    public Sprite cry;
    public Sprite smile;
    public Sprite lost;


    public string[] scenarios;
    public string[] enScenarios;

    [SerializeField] private Text uiText;
    private int currentLine = 0;

    /// <summary>
    /// timeElapsed is the Time.time when the current line started, and timeUntilDisplay is how long
    /// typing it takes. Start calls TextUpdate, which replaces both before they are used.
    /// </summary>
    private float timeElapsed = 1.0f;
    private float timeUntilDisplay = 0.0f;

    /// <summary>
    /// Holds the character count last written to uiText, so the Text is only reassigned when the
    /// count changes. TextUpdate sets it to -1 so the new line is written even at zero characters.
    /// </summary>
    private int lastUpdateCharacter = -1;

    GameObject enter;
    GameObject pig;
    GameObject firstAds;
    GameObject speaker;
    GameObject rightStopAnchor;
    GameObject leftStopAnchor;
    GameObject adsStopLeft;
    GameObject adsStopRight;
    GameObject adsCherry;
    GameObject cherry;

    GameObject anchorLeft;
    GameObject anchorRight;

    GameObject next;

    GameObject loading;

    bool checker;
    float timer = 0;
    bool stopper;
    float span = 0.3f;

    void Start()
    {
        // Every object is found before it is deactivated, because GameObject.Find does not return
        // inactive objects. The kept references are what later SetActive(true) calls use.
        loading = GameObject.Find ("LoadingImage");
        loading.SetActive (false);

        progressbar = GameObject.Find ("ProgressBarPrefab");

        enter = GameObject.Find ("EnterButton");
        enter.SetActive (false);

        pig = GameObject.Find ("Pig");
        pig.SetActive (false);

        firstAds = GameObject.Find ("AdsTemp");
        firstAds.SetActive (false);

        rightStopAnchor = GameObject.Find ("StopRightAnchor");
        rightStopAnchor.SetActive (false);

        leftStopAnchor = GameObject.Find ("StopLeftAnchor");
        leftStopAnchor.SetActive (false);

        adsStopLeft = GameObject.Find ("AdsStopLeft");
        adsStopLeft.SetActive (false);

        adsStopRight = GameObject.Find ("AdsStopRight");
        adsStopRight.SetActive (false);

        adsCherry = GameObject.Find ("AdsCherry");
        adsCherry.SetActive (false);

        cherry = GameObject.Find ("Cherry");

        anchorLeft = GameObject.Find ("LeftAnchor");
        anchorRight = GameObject.Find ("RightAnchor");

        speaker = GameObject.Find ("Speaker");

        next = GameObject.Find ("Next");
        next.SetActive(false);

        if( Application.systemLanguage != SystemLanguage.Japanese  ){
            speaker.GetComponent<Text>().text = "Cherry Boy";
        }


        TextUpdate ();
    }

    void Update()
    {
        if (IsCompleteDisplayText) {
            // After the line-55 event runs, currentLine is 56, so the Next indicator stays hidden
            // from then on.
            if (currentLine != 56) {
                next.SetActive (true);
            }
        } else {
            next.SetActive (false);
        }

        // Once the progress bar is full, spawning stops for good, because nothing sets checker
        // back to true.
        if (progressbar.GetComponent<Image> ().fillAmount >= 1) {
            checker = false;
        }

        if (checker == true && stopper == false) {
            timer += Time.deltaTime;

            if (span < timer) {
                timer = 0;

                firstAds.SetActive (false);

                GameObject leftAds = Instantiate (leftPrefab);
                // The prefab is parented with worldPositionStays false and then moved to the
                // anchor's world position, so it sits over the anchor whatever its prefab position
                // was.
                leftAds.transform.SetParent (FindObjectOfType<Canvas> ().transform, false);
                leftAds.transform.position = anchorLeft.transform.position;

                GameObject rightAds = Instantiate (rightPrefab);
                rightAds.transform.SetParent (FindObjectOfType<Canvas> ().transform, false);
                rightAds.transform.position = anchorRight.transform.position;
            }
        }


        if (this.IsCompleteDisplayText)
        {
            // Advancing stops once currentLine reaches the length of scenarios.
            if (this.currentLine < this.scenarios.Length)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    this.TextUpdate();
                }
            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Setting the duration to zero makes IsCompleteDisplayText true. It also makes the
                // ratio below clamp to 1, so the whole line appears on the next frame.
                this.timeUntilDisplay = 0;
            }
        }
        
        // The elapsed fraction of the typing time, clamped to 0..1, times the line length. For
        // example, 0.5 s into a 1.0 s, 20-character line gives 10 characters.
        var displayCharacterCount = (int)(Mathf.Clamp01((Time.time - this.timeElapsed) / this.timeUntilDisplay) * this.currentText.Length);

        if (displayCharacterCount != this.lastUpdateCharacter)
        {
            this.uiText.text = this.currentText.Substring(0, displayCharacterCount);
            this.lastUpdateCharacter = displayCharacterCount;
        }
    }

    public bool IsCompleteDisplayText
    {
        // The check uses strict greater-than, so a line counts as complete only after its full
        // duration has passed.
        get { return Time.time > this.timeElapsed + this.timeUntilDisplay; }
    }

    /// <summary>
    /// Loads the line at currentLine, restarts the typing timer and then increments currentLine.
    /// The case numbers below are therefore the zero-based index of the line just started.
    /// </summary>
    private void TextUpdate()
    {
        if (Application.systemLanguage != SystemLanguage.Japanese) {
            this.currentText = enScenarios[currentLine];
        } else {
            this.currentText = scenarios[currentLine];
        }

        this.timeUntilDisplay = this.currentText.Length * this.intervalForCharacterDisplay;
        this.timeElapsed = Time.time;

        if (currentLine == 9) {
            loading.SetActive (true);
            enter.SetActive (true);
            firstAds.SetActive (true);
            this.StartCoroutine ("Increment");
        } else if (currentLine == 3) {
            cherry.GetComponent<Image> ().sprite = smile;
        } else if (currentLine == 4) {
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                speaker.GetComponent<Text>().text = "Tony";
            }else{
                speaker.GetComponent<Text>().text = "丹波";
            }
        } else if (currentLine == 15) {
            cherry.GetComponent<Image> ().sprite = angry;
        } else if (currentLine == 21) {
            cherry.GetComponent<Image> ().sprite = smile;
        } else if (currentLine == 23) {
            cherry.GetComponent<Image> ().sprite = angry;
        } else if (currentLine == 25) {
            cherry.SetActive (false);
            pig.SetActive (true);
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                speaker.GetComponent<Text>().text = "Pig";
            }else{
                speaker.GetComponent<Text>().text = "豚";
            }
        } else if (currentLine == 29) {
            cherry.SetActive (true);
            pig.SetActive (false);
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                speaker.GetComponent<Text>().text = "Tony";
            }else{
                speaker.GetComponent<Text>().text = "丹波";
            }
            cherry.GetComponent<Image> ().sprite = lost;
        } else if (currentLine == 32) {
            cherry.GetComponent<Image> ().sprite = angry;
        } else if (currentLine == 43) {
            checker = true;
        } else if (currentLine == 50) {
            stopper = true;
            adsCherry.SetActive (true);
            this.StartCoroutine ("CherryBoy");
            adsStopLeft.SetActive (true);
            adsStopRight.SetActive (true);
            leftStopAnchor.SetActive (true);
            rightStopAnchor.SetActive (true);
        } else if (currentLine == 51) {
            cherry.GetComponent<Image> ().sprite = smile;
        } else if (currentLine == 55) {
            span = 2.7f;
            stopper = false;
            next.SetActive (false);
            this.StartCoroutine ("CherryBoyRemoved");
            adsStopLeft.SetActive (false);
            adsStopRight.SetActive (false);
        }


        this.currentLine++;
        this.lastUpdateCharacter = -1;
    }

    /// <summary>
    /// Raises firstAds' alpha from 0.1 to 1.0 in ten steps over 1.2 s.
    /// </summary>
    private System.Collections.IEnumerator Increment()
    {
        firstAds.GetComponent<CanvasRenderer> ().SetAlpha (0.1f);
        yield return new WaitForSeconds(0.3f);
        firstAds.GetComponent<CanvasRenderer> ().SetAlpha (0.2f);
        yield return new WaitForSeconds(0.2f);
        firstAds.GetComponent<CanvasRenderer> ().SetAlpha (0.3f);
        yield return new WaitForSeconds(0.1f);
        firstAds.GetComponent<CanvasRenderer> ().SetAlpha (0.4f);
        yield return new WaitForSeconds(0.1f);
        firstAds.GetComponent<CanvasRenderer> ().SetAlpha (0.5f);
        yield return new WaitForSeconds(0.1f);
        firstAds.GetComponent<CanvasRenderer> ().SetAlpha (0.6f);
        yield return new WaitForSeconds(0.1f);
        firstAds.GetComponent<CanvasRenderer> ().SetAlpha (0.7f);
        yield return new WaitForSeconds(0.1f);
        firstAds.GetComponent<CanvasRenderer> ().SetAlpha (0.8f);
        yield return new WaitForSeconds(0.1f);
        firstAds.GetComponent<CanvasRenderer> ().SetAlpha (0.9f);
        yield return new WaitForSeconds(0.1f);
        firstAds.GetComponent<CanvasRenderer> ().SetAlpha (1.0f);
    }

    /// <summary>
    /// Raises adsCherry's alpha from 0.1 to 1.0 in 0.2 s steps, which takes 1.8 s in total.
    /// </summary>
    private System.Collections.IEnumerator CherryBoy()
    {
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.1f);
        yield return new WaitForSeconds(0.2f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.2f);
        yield return new WaitForSeconds(0.2f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.3f);
        yield return new WaitForSeconds(0.2f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.4f);
        yield return new WaitForSeconds(0.2f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.5f);
        yield return new WaitForSeconds(0.2f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.6f);
        yield return new WaitForSeconds(0.2f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.7f);
        yield return new WaitForSeconds(0.2f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.8f);
        yield return new WaitForSeconds(0.2f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.9f);
        yield return new WaitForSeconds(0.2f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (1.0f);
    }

    /// <summary>
    /// Lowers adsCherry's alpha from 1.0 to 0.1 over 0.9 s and then deactivates it.
    /// </summary>
    private System.Collections.IEnumerator CherryBoyRemoved()
    {
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (1.0f);
        yield return new WaitForSeconds(0.1f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.9f);
        yield return new WaitForSeconds(0.1f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.8f);
        yield return new WaitForSeconds(0.1f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.7f);
        yield return new WaitForSeconds(0.1f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.6f);
        yield return new WaitForSeconds(0.1f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.5f);
        yield return new WaitForSeconds(0.1f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.4f);
        yield return new WaitForSeconds(0.1f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.3f);
        yield return new WaitForSeconds(0.1f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.2f);
        yield return new WaitForSeconds(0.1f);
        adsCherry.GetComponent<CanvasRenderer> ().SetAlpha (0.1f);

        adsCherry.SetActive (false);
    }
}
