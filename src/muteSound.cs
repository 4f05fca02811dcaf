using UnityEngine;

public class muteSound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	   // Overwrites the stored value with 1 every time this object starts, whatever was saved
	   // before.
	   PlayerPrefs.SetInt("soundint", 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
