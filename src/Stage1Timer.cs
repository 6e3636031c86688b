/*
 * Sets up page 1 for the chosen mode and runs the time-attack clock. Any mode other than NORMAL
 * drops the how-to and grey overlays. TIME mode also shows the running time in the header and
 * saves it each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stage1Timer : MonoBehaviour
{
    GameObject howto;
    GameObject gray;
    GameObject header;

    float attack;

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log(PlayerPrefs.GetString("MODE", "NORMAL"));

        howto = GameObject.Find("HowtoPrefab");
        gray = GameObject.Find("GrayTopPrefab");

        if (PlayerPrefs.GetString("MODE", "NORMAL") != "NORMAL")
        {
            Destroy(howto);
            Destroy(gray);

            if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
            {
                // The header is only looked up in TIME mode, and Update only touches it under the
                // same condition.
                header = GameObject.Find("HeaderStageName");
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        attack += Time.deltaTime;

        if (PlayerPrefs.GetString("MODE", "NORMAL") == "TIME")
        {
            // Saved every frame so that later pages, such as page 20, can read "TIME" and carry on
            // from this total.
            PlayerPrefs.SetFloat("TIME", attack);
            header.GetComponent<Text>().text = "<color=white><b>PAGE 01 </b> TIME: " + attack.ToString("F2") + "</color>";
        }
    }

}
