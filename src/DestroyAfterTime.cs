/*
 * Deactivates, rather than destroys, its object time seconds after each enabling.
 */
using UnityEngine;

public class DestroyAfterTime : MonoBehaviour {
    public float time;

    void OnEnable ()
    {
        Invoke("Hide", time);
    }


    void Hide ()
    {
        gameObject.SetActive(false);
    }
}
