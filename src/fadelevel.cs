using UnityEngine;
using System.Collections;

public class fadelevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	  StartCoroutine(startnext());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator startnext(){
		
		// The short wait lets this scene render before the fade to scene 1 begins.
		yield return new WaitForSeconds(0.2f);	
		AutoFade.LoadLevel(1, 2, 1, Color.black);
	}
}
