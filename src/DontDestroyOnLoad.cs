/*
 * Keeps one instance alive across scene loads, and each later duplicate destroys itself.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour
{
    void Awake()
    {

        DontDestroyOnLoad(gameObject);
        if (FindObjectsOfType(GetType()).Length > 1)
        {

            Destroy(gameObject);

        }
    }

}
