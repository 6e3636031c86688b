/*
 * Plays a one-time loading sequence on IncreaseProgress. Cherry shows the cry sprite, this Button
 * turns gray in every state, and LoadingImage moves to the front. Three story lines then appear in
 * turn while ProgressBarPrefab fills by 0.2, 0.3 and 0.5. Start picks the English or Japanese
 * lines by the system language.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FinalEnter : MonoBehaviour
{
    GameObject progressbar;

    GameObject story;

    GameObject loading;

    public Sprite cry;
    GameObject cherry;

    public string[] scenarios2nd;
    public string[] enScenarios2nd;
    string[] scenarios;

    /// <summary>
    /// Set on the first call, so later calls return at once and never start a second run.
    /// </summary>
    private bool count;

    // Start is called before the first frame update
    void Start()
    {
        count = false;

        loading = GameObject.Find("LoadingImage");

        progressbar = GameObject.Find("ProgressBarPrefab");
        story = GameObject.Find("Story");
        cherry = GameObject.Find("Cherry");

        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            scenarios = enScenarios2nd;
        }
        else
        {
            scenarios = scenarios2nd;
        }
        

    }

    public void IncreaseProgress()
    {
        if (count == true)
        {
            return;
        }

        cherry.GetComponent<Image>().sprite = cry;

        ColorBlock colorBlock = gameObject.GetComponent<Button>().colors;
        colorBlock.normalColor = Color.gray;
        colorBlock.highlightedColor = Color.gray;
        colorBlock.pressedColor = Color.gray;
        colorBlock.disabledColor = Color.gray;
        gameObject.GetComponent<Button>().colors = colorBlock;

        loading.transform.SetAsLastSibling();
        

        StartCoroutine("Increment");

        count = true;
    }

    IEnumerator Increment()
    {
        // scenarios needs at least three entries, or indexing throws partway through the run.
        story.GetComponent<Text>().text = scenarios[0];

        yield return new WaitForSeconds(2);

        progressbar.GetComponent<Image>().fillAmount += 0.2f;

        story.GetComponent<Text>().text = scenarios[1];

        yield return new WaitForSeconds(2);

        progressbar.GetComponent<Image>().fillAmount += 0.3f;

        story.GetComponent<Text>().text = scenarios[2];

        yield return new WaitForSeconds(3.5f);

        // The bar is full 7.5 seconds after the call, after waits of 2, 2 and 3.5 seconds.
        progressbar.GetComponent<Image>().fillAmount += 0.5f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
