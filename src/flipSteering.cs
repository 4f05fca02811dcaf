/*
 * Toggles a steering-flip flag saved in PlayerPrefs under steering and shows it with the steer or
 * flipSteer material. Start reads the saved value. Each release that lands on this object flips
 * the value between 0 and 1, saves it, swaps the material and plays the attached sound.
 */
using UnityEngine;

public class flipSteering : MonoBehaviour {
	private Ray ray;
	private RaycastHit hit;
	private Transform mytrans;

	public Material steer;
	
	public Material flipSteer;
	
	// Use this for initialization
	void Start () {
	 mytrans = transform;
	 
		if(PlayerPrefs.GetInt("steering")<1){
			renderer.material = steer;
		}else if(PlayerPrefs.GetInt("steering") > 0){
			renderer.material = flipSteer;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform == mytrans){
					if(PlayerPrefs.GetInt("steering") < 1){
							PlayerPrefs.SetInt("steering", 1);
							renderer.material = flipSteer;
						    audio.Play();
					}else if(PlayerPrefs.GetInt("steering") > 0){
							PlayerPrefs.SetInt("steering", 0);
							renderer.material = steer;
						    audio.Play();
					}
				}
			}
			
			
		}
	}
}
