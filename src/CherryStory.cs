/*
 * Clicked is meant to be wired to a button and loads the scene named NovelScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CherryStory : MonoBehaviour
{
    public void Clicked()
    {
        SceneManager.LoadScene("NovelScene");
    }

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
