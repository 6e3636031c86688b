/*
 * OpenShares passes a fixed Japanese title and a fixed URL to the SocialConnector share call, with
 * no image.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeAttackShare : MonoBehaviour
{
    public void OpenShares(){
        SocialConnector.SocialConnector.Share ("広告避けゲーム", "https://sharegame.example/web/", null);
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
