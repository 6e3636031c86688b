/*
 * Plays a timed ad sequence around the enter button. After one span, the first ad drops where the
 * button sits and the button, loading image and article shift to new anchors. After another span,
 * a second ad covers the button again, the button moves on and the article hides. In HARD mode a
 * third step restores everything and removes both ads, so the cycle repeats; otherwise the layout
 * stays after the second ad. An EASTER value other than 0 blocks the first two steps.
 */
using UnityEngine;

public class Stage6AdsGenerator : MonoBehaviour
{
    public GameObject stage6Ads1Prefab;
    public GameObject stage6Ads2Prefab;

    float delta;
    float span = 1.5f;

    GameObject enterButton;
    GameObject loadingImage;
    GameObject loadingAnchor;
    GameObject enterAnchor;
    GameObject enterAnchor2;
    GameObject articleAnchor;
    GameObject article;

    GameObject initEnterAnchor;
    GameObject initLoadingAnchor;
    GameObject initArticleAnchor;

    bool checkEnter;
    bool checkEnterSecond;
    // Start is called before the first frame update
    void Start()
    {
        enterButton = GameObject.Find("EnterStaticButton");
        initEnterAnchor = GameObject.Find("InitEnterAnchor");
        enterAnchor = GameObject.Find("EnterAnchor");
        enterAnchor2 = GameObject.Find("EnterAnchor2");

        loadingImage = GameObject.Find("LoadingImage");
        initLoadingAnchor = GameObject.Find("InitLoadingAnchor");
        loadingAnchor = GameObject.Find("LoadingAnchor");

        article = GameObject.Find("Article");
        articleAnchor = GameObject.Find("ArticleAnchor");
        initArticleAnchor = GameObject.Find("InitArticleAnchor");
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            // Hard mode shortens each step: ads appear at 0.6 s and 1.2 s, the reset happens at
            // 1.8 s, and the cycle repeats. Normal mode instead places ads once, at 1.5 s and 3 s.
            span = 0.6f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        delta += Time.deltaTime;
        if (delta >= span && !checkEnter && PlayerPrefs.GetInt("EASTER", 0) == 0)
        {
            checkEnter = true;
            delta = 0f;

            GameObject stage6_1 = Instantiate(stage6Ads1Prefab);
            stage6_1.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            Vector3 temp;
            // The ad takes the button's position before the button is moved, so it covers where
            // the button was.
            temp = enterButton.transform.position;
            // Indexes 9 and 10 put the second ad above the first among the Canvas children.
            stage6_1.transform.SetSiblingIndex(9);
            stage6_1.transform.position = temp;
            stage6_1.name = "stage6Ads1Prefab";


            enterButton.transform.position = enterAnchor.transform.position;
            loadingImage.transform.position = loadingAnchor.transform.position;
            article.transform.position = articleAnchor.transform.position;
        } else if (delta >= span && checkEnter && !checkEnterSecond && PlayerPrefs.GetInt("EASTER", 0) == 0)
        {
            checkEnterSecond = true;
            delta = 0f;

            GameObject stage6_2 = Instantiate(stage6Ads2Prefab);
            stage6_2.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            Vector3 temp;
            temp = enterButton.transform.position;
            stage6_2.transform.SetSiblingIndex(10);
            stage6_2.transform.position = temp;
            stage6_2.name = "stage6Ads2Prefab";

            enterButton.transform.position = enterAnchor2.transform.position;

            

            article.SetActive(false);
        } else if (delta >= span && checkEnterSecond && PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            delta = 0f;

            // Clearing both flags lets the first branch run again after the next span.
            checkEnter = false;
            checkEnterSecond = false;

            enterButton.transform.position = initEnterAnchor.transform.position;
            loadingImage.transform.position = initLoadingAnchor.transform.position;

            article.SetActive(true);
            article.transform.position = initArticleAnchor.transform.position;

            // Both ads are removed by the names given when they were spawned.
            Destroy(GameObject.Find("stage6Ads1Prefab"));
            Destroy(GameObject.Find("stage6Ads2Prefab"));
        }
    }
}
