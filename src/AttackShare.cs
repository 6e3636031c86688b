/*
 * OpenShares builds a message that holds the saved clear TIME with two decimals, then passes it
 * and a web link to a share call.
 */
using UnityEngine;

public class AttackShare : MonoBehaviour
{
    public void OpenShares()
    {
        string msg = "CLEAR TIME: " + PlayerPrefs.GetFloat("TIME", 0f).ToString("F2") + " by ADs CONQUEST";
        SocialConnector.SocialConnector.Share(msg, "https://site.example/web/", null);
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
