/*
 * Gives this object a pressed look while a left click is held on it. A press that raycasts onto
 * its collider sets startPress and plays the click once, and a release over it restores the
 * original material.
 */
using UnityEngine;

public class MenuTextures : MonoBehaviour {
	private Ray ray;
	private RaycastHit hit;
	public Material startPress;

	public Material notpressed;
	
	public AudioClip buttonClick;

	public bool isPress;
	
	// Use this for initialization
	void Start () {
		// Captures the material the object starts with, so a release can restore it; this
		// overrides any value set for notpressed.
		notpressed = gameObject.renderer.material;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			 ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray,out hit)){
				if(hit.transform == transform){
					renderer.material = startPress;
					
					if(!isPress){
						audio.clip = buttonClick;
						audio.Play();
						isPress = true;
					}
				}
				
			}
		}
		
		if(Input.GetMouseButtonUp(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform == transform){
					renderer.material = notpressed;
					isPress = false;
				}
			}
		}
	}
}
