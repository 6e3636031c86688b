/*
 * Spawns an ad under Content at the far-left anchor about once a second, unless EASTER is set.
 * Each new ad is given the same child slot.
 */
using UnityEngine;
using UnityEngine.UI;


public class Stage27Generator : MonoBehaviour
{

    public GameObject adsPrefab;

    float delta;

    float span = 1;

    GameObject leftleftAnchor;

    GameObject content;

    // Start is called before the first frame update
    void Start()
    {
        content = GameObject.Find("Content");

        //座標入れ
        leftleftAnchor = GameObject.Find("LeftleftAnchor");

    }

    // Update is called once per frame
    void Update()
    {
        delta += Time.deltaTime;

        // delta keeps growing while EASTER is set. Once it goes back to 0, an ad appears on the
        // very next frame.
        if (delta > span && PlayerPrefs.GetInt("EASTER", 0) == 0)
        {
            delta = 0;
            GameObject ad = Instantiate(adsPrefab);
            ad.transform.SetParent(content.transform, false);

            //探して配置
            Vector3 vec = leftleftAnchor.transform.position;

            // Slot 4 puts the new ad just after Content's first four children, so it draws over
            // those and under any later children.
            ad.transform.SetSiblingIndex(4);
            ad.transform.position = vec;
        }
    }
}
