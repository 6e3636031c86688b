/*
 * Every second, spawns a pig on the canvas at one of four anchors: right, left, top or bottom. The
 * four anchors are found once in Start. The choice is random each time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage22Generator : MonoBehaviour
{

    float delta;

    public GameObject pigPrefab;

    GameObject pig;

    // スパン
    float span = 1;

    //座標
    GameObject rightAnchor;
    GameObject leftAnchor;

    GameObject topAnchor;
    GameObject bottomAnchor;

    // Start is called before the first frame update
    void Start()
    {
        //座標入れ
        rightAnchor = GameObject.Find("RightAnchor");
        leftAnchor = GameObject.Find("LeftAnchor");

        topAnchor = GameObject.Find("TopAnchor");
        bottomAnchor = GameObject.Find("BottomAnchor");
    }
    
    // Update is called once per frame
    void Update()
    {
        delta += Time.deltaTime;

        // Strictly greater, and delta goes back to 0, so a spawn waits a little over one second
        // after the last.
        if (delta > span)
        {
            delta = 0;
            //リソース読み込みと生成
            pig = Instantiate(pigPrefab);
            pig.transform.SetParent(FindObjectOfType<Canvas>().transform, false);

            //乱数でランダムな生成地点決め、リソース座標入れ
            int random = Random.Range(1, 5);
            if (random == 1)
            {
                // The pig is placed at whatever vector the anchor's localPosition holds.
                pig.transform.position = rightAnchor.transform.localPosition;
            }
            else if (random == 2)
            {
                pig.transform.position = leftAnchor.transform.localPosition;
            }
            else if (random == 3)
            {
                pig.transform.position = topAnchor.transform.localPosition;
            }
            else if (random == 4)
            {
                pig.transform.position = bottomAnchor.transform.localPosition;
            }
        }
    }
}
