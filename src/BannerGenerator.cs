/*
 * Spawns copies of the banners prefab under the Content object at random intervals. After each
 * spawn it moves the scene's single loading image, enter button and under image down by 200 units
 * per spawn, so they stay one row below the newest banner. The interval is drawn again every
 * frame, and no spawn happens while the saved EASTER flag is 1. The timer only advances while
 * fewer than 20 banners exist, so at most 20 appear.
 */
using UnityEngine;

public class BannerGenerator : MonoBehaviour
{
    public GameObject loadings;
    public GameObject banners;
    GameObject content;

    GameObject firstLoading;
    GameObject firstBanner;
    GameObject loading;

    GameObject enterButton;
    GameObject enterAnchor;

    GameObject underImage;
    GameObject underAnchor;

    Vector3 enterPos;

    float loadingY;
    float bannerY;

    float delta;
    /// <summary>
    /// This is the vertical offset per spawn. It is negative, so each row sits lower than the last:
    /// row i gets the anchor's y plus -200 × i, so row 3 is 600 units below the anchor.
    /// </summary>
    float steps = -200f;
    float span = 1f;

    /// <summary>
    /// Counts the banners spawned so far. It also serves as the name suffix and the row index.
    /// </summary>
    int i;

    void Start()
    {
        content = GameObject.Find("Content");
        firstLoading = GameObject.Find("LoadingAnchor");
        firstBanner = GameObject.Find("AdsNew1Anchor");

        enterButton = GameObject.Find("EnterStaticButton");
        enterAnchor = GameObject.Find("EnterAnchor");

        loading = GameObject.Find("LoadingImage");

        underImage = GameObject.Find("UnderImage");
        underAnchor = GameObject.Find("UnderAnchor");
    }

    void Update()
    {

        if (i < 20)
        {
            delta += Time.deltaTime;
        }
        // Random.Range with int arguments excludes the upper bound and gives 1 to 59. That makes
        // the normal span 0.2 to 11.8 s, and hard mode halves it to 0.1 to 5.9 s.
        span = Random.Range(1, 60) * 0.2f;
        if (PlayerPrefs.GetString("MODE", "NORMAL") == "HARD")
        {
            span = Random.Range(1, 60) * 0.1f;
        }

        // Because span is redrawn every frame, a spawn fires on the first frame whose fresh draw
        // is at or below the accumulated time.
        if (delta >= span && PlayerPrefs.GetInt("EASTER", 0) == 0)
        {
            delta = 0f;
            GameObject banner = Instantiate(banners);
            // The counter goes up before it is used, so the first banner is numbered 1 and placed
            // one step below the anchors.
            i++;
            string number = i.ToString();
            // The loading image, enter button and under image are single scene objects that get
            // renamed on every spawn, so only the latest suffix remains.
            loading.name = "loading" + number;
            banner.name = "banner" + number;
            enterButton.name = "enter" + number;
            underImage.name = "under" + number;
            // SetParent with worldPositionStays false keeps the objects' local coordinates, which
            // the localPosition writes below work in.
            loading.transform.SetParent(content.transform, false);
            banner.transform.SetParent(content.transform, false);
            enterButton.transform.SetParent(content.transform, false);
            if (i == 0)
            {
                enterPos = enterAnchor.transform.localPosition;
                enterPos.y = enterAnchor.transform.localPosition.y + steps * i;
                enterButton.transform.localPosition = enterPos;

                var underPos = underAnchor.transform.localPosition;
                underPos.y = underAnchor.transform.localPosition.y + steps * i;
                underImage.transform.localPosition = underPos;
                loading.transform.position = firstLoading.transform.localPosition;
                banner.transform.position = firstBanner.transform.localPosition;
            }
            else
            {
                // For example, with i = 3 each moved object gets its anchor's local y minus 600
                // and keeps the anchor's x and z.
                enterPos = enterAnchor.transform.localPosition;
                enterPos.y = enterAnchor.transform.localPosition.y + steps * i;
                enterButton.transform.localPosition = enterPos;

                var underPos = underAnchor.transform.localPosition;
                underPos.y = underAnchor.transform.localPosition.y + steps * i;
                underImage.transform.localPosition = underPos;

                var loadingPos = firstLoading.transform.localPosition;
                loadingPos.y = firstLoading.transform.localPosition.y + steps * i;
                loading.transform.localPosition = loadingPos;

                var bannerPos = firstBanner.transform.localPosition;
                bannerPos.y = firstBanner.transform.localPosition.y + steps * i;
                banner.transform.localPosition = bannerPos;
            }

        }
    }
}
