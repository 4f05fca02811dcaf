/*
 * Turns a left-button release into a menu action by raycasting from the mouse and matching the
 * name of the object that was hit. On the main menu, names 1 to 5 store a race type under
 * raceTypeNumber and fade to level 2, while other names open leaderboards or web pages, or quit.
 * The name back is checked on every menu and fades to level 1.
 */
using UnityEngine;


public class RickMenu : MonoBehaviour {
	private Ray ray;
	private RaycastHit hit;
	public bool isMainMenu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonUp(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
			   if(isMainMenu){
				  if(hit.transform.name == "1"){
						PlayerPrefs.SetInt("raceTypeNumber", 1);
						AutoFade.LoadLevel(2, 2, 1, Color.black);

					}
				  if(hit.transform.name == "2"){
						PlayerPrefs.SetInt("raceTypeNumber", 2);
						AutoFade.LoadLevel(2, 2, 1, Color.black);
					}
					
					// Object names and stored values differ here: 3 stores 4, 4 stores 5 and 5
					// stores 3.
					if(hit.transform.name == "3"){
						PlayerPrefs.SetInt("raceTypeNumber", 4);
						AutoFade.LoadLevel(2, 2, 1, Color.black);
					}
					
					if(hit.transform.name == "4"){
						PlayerPrefs.SetInt("raceTypeNumber", 5);
						AutoFade.LoadLevel(2, 2, 1, Color.black);
					}
					
					if(hit.transform.name == "5"){
						PlayerPrefs.SetInt("raceTypeNumber", 3);
						AutoFade.LoadLevel(2, 2, 1, Color.black);
					}
				   
				    if(hit.transform.name == "6"){
						Heyzap.showLeaderboards();
					 }
				   
				    if(hit.transform.name == "8"){
						print("facebookLine");
						Application.OpenURL("https://social.example/pages/game-page");
					}
				   
				    if(hit.transform.name == "9"){
						Application.OpenURL("market://details?id=com.example.game");
					}
				   
				    if(hit.transform.name == "quit"){
						Application.Quit();
					}
				}
				
				if(hit.transform.name == "back"){
						AutoFade.LoadLevel(1, 2, 1, Color.black);
					}
			}
		}
	}
}
