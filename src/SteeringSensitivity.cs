/*
 * Cycles a steering sensitivity level saved in PlayerPrefs under sstive and shows it with one of
 * three materials. Start picks the material from the saved value. Each release that lands on this
 * object advances the level from 0 to 1 to 2 and back to 0, saves it, swaps the material and plays
 * the attached sound.
 */
using UnityEngine;

public class SteeringSensitivity : MonoBehaviour {

	private Ray ray;
	private RaycastHit hit;
	private Transform mytrans;

	public Material normal;

	public Material sensitive;

	public Material VerySensitive;
	
	// Use this for initialization
	void Start () {
	 mytrans = transform;
		// A missing key reads as 0, so the first run shows normal.
		if(PlayerPrefs.GetInt("sstive") <1){
			renderer.material = normal;
		}else if(PlayerPrefs.GetInt("sstive") ==1){
			renderer.material = sensitive;
		}else if(PlayerPrefs.GetInt("sstive")==2){
			renderer.material = VerySensitive;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform == mytrans){
					if(PlayerPrefs.GetInt("sstive") <1){
							PlayerPrefs.SetInt("sstive", 1);
							renderer.material = sensitive;
						    audio.Play();
					}else if(PlayerPrefs.GetInt("sstive") ==1){
							PlayerPrefs.SetInt("sstive", 2);
							renderer.material = VerySensitive;
						    audio.Play();
					}else if(PlayerPrefs.GetInt("sstive") ==2){
							PlayerPrefs.SetInt("sstive", 0);
							renderer.material = normal;
						    audio.Play();
					}
				}
			}
			
			
		}
		
	}
}
