/*
 * Greys out locked entries on the select screen at start, using the same keys that LoadStages
 * checks. Only the ColorBlock colours change, so the buttons stay interactable.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectDirector : MonoBehaviour
{

    
    private GameObject buttons;


    // Use this for initialization
    void Start()
    {




		// Uses a default of 1 here. With STAGE 3, SelectButton4 to SelectButton22 turn gray; with
		// no saved value, only button 1 keeps its colours.
		int stageMax = PlayerPrefs.GetInt("STAGE", 1);
		for (int i = 1; i <= 22; i++)
        {
			if (stageMax < i)
			{
                string obName = "SelectButton";
                obName += i.ToString();
                // Buttons must be named SelectButton1 to SelectButton22. If a name is missing,
                // button is null and Start throws.
                GameObject button = GameObject.Find(obName);
				Debug.Log(obName);
				// ColorBlock is a struct, so the edited copy only takes effect when it is assigned
				// back.
				ColorBlock cb = button.GetComponent<Button>().colors;
				cb.normalColor = Color.gray;
                cb.highlightedColor = Color.gray;
				cb.pressedColor = Color.gray;
                cb.disabledColor = Color.gray;
				button.GetComponent<Button>().colors = cb;
			}
		}

        int hardMax = PlayerPrefs.GetInt("HARDSTAGE", 0);
        // Buttons Hard1 to Hard16 follow the same rule with a darker gray, so HARDSTAGE 0 greys
        // all 16.
        for (int i = 1; i <= 16; i++)
        {
            if (hardMax < i)
            {
                string obName = "Hard";
                obName += i.ToString();
                GameObject button = GameObject.Find(obName);
                Debug.Log(button);
                ColorBlock cb = button.GetComponent<Button>().colors;
                cb.normalColor = new Color32(60, 60, 60, 255);
                cb.highlightedColor = new Color32(60, 60, 60, 255);
                cb.pressedColor = new Color32(60, 60, 60, 255);
                cb.disabledColor = new Color32(60, 60, 60, 255);
                button.GetComponent<Button>().colors = cb;
            }
        }

		// The novel button stays dark until NovelDirector has set NOVEL to 1.
		if (PlayerPrefs.GetInt("NOVEL", 0) == 0)
		{
          
            GameObject button = GameObject.Find("NovelSelect");
         
            ColorBlock cb = button.GetComponent<Button>().colors;
            cb.normalColor = new Color32(60, 60, 60, 255);
            cb.highlightedColor = new Color32(60, 60, 60, 255);
            cb.pressedColor = new Color32(60, 60, 60, 255);
            cb.disabledColor = new Color32(60, 60, 60, 255);
            button.GetComponent<Button>().colors = cb;
           
		}





    }


    // Update is called once per frame
    void Update()
    {
		
    }




}
