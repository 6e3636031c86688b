/*
 * Clicked destroys this component's own game object, which removes it from the scene.
 */
using UnityEngine;

public class Cleaner : MonoBehaviour
{
    public void Clicked()
    {
        Destroy(gameObject);
    }

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
