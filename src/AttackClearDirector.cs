/*
 * Shows the saved clear TIME with two decimals in the Record text and sets the Image on Ja to one
 * of four rank sprites. The rank depends on time bands whose upper bounds count as inside the
 * band: 100 s or less, up to 160, up to 300, and above 300. The en sprites are used unless the
 * system language is Japanese.
 */
using UnityEngine;
using UnityEngine.UI;

public class AttackClearDirector : MonoBehaviour
{
    GameObject time;
    Image main;
    public Sprite God;
    public Sprite Genius;
    public Sprite Human;
    public Sprite Stupid;
    public Sprite enGod;
    public Sprite enGenius;
    public Sprite enHuman;
    public Sprite enStupid;
    public GameObject Ja;
    void Start()
    {
        time = GameObject.Find("Record");
        time.GetComponent<Text>().text = PlayerPrefs.GetFloat("TIME", 0f).ToString("F2");
        // A missing TIME reads as 0 and gives God. A TIME of 160.00 fails this test and passes the
        // next one, giving Genius.
        if (PlayerPrefs.GetFloat("TIME", 0f) <= 100f)
        {
            main = Ja.GetComponent<Image>();
            // Any system language other than Japanese gets the en sprite. This includes an unknown
            // language.
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                main.sprite = enGod;
            }
            else
            {
                main.sprite = God;
            }
        }
        else if (PlayerPrefs.GetFloat("TIME", 0f) <= 160f)
        {
            main = Ja.GetComponent<Image>();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                main.sprite = enGenius;
            }
            else
            {
                main.sprite = Genius;
            }
        }
        else if (PlayerPrefs.GetFloat("TIME", 0f) <= 300f)
        {
            main = Ja.GetComponent<Image>();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                main.sprite = enHuman;
            }
            else
            {
                main.sprite = Human;
            }
        }
        else
        {
            main = Ja.GetComponent<Image>();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                main.sprite = enStupid;
            }
            else
            {
                main.sprite = Stupid;
            }
        }
    }

    void Update()
    {

    }
}
