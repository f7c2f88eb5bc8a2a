using UnityEngine;

public class lookatscript : MonoBehaviour {

	public GameObject HeliBody;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
 // HeliBody must be assigned, or this throws every frame.
 transform.LookAt(HeliBody.transform);
	}
}
