using UnityEngine;

public class trophyShow : MonoBehaviour {
	public int columnSize;		//Number of columns in the map
	public int rowSize;			//Number of rows in the map
	public int colFrameStart;	//Starting column for animation sequence
	public int rowFrameStart;	//Starting row for animation sequence
	public int totalFrames;		//Total number of animation frames
	public int framesPerSecond;	//Framerate of the animation
	
	/// <summary>
	/// These three are PlayerPrefs key names; all default to the same key, so each race type reads
	/// one shared value unless changed in the inspector.
	/// </summary>
	public string trophySprint = "trophy";
	
	public string trophyCircuit = "trophy";
	
	public string tropyKnockOut = "trophy";
	
	public bool canAnimate=true;
	
	public void aniSprited3(int columnSize, int rowSize, int colFrameStart, int rowFrameStart, int totalFrames, int framesPerSecond){
		
		if(canAnimate){
			//Calclate index
			int index = (int)(Time.time * framesPerSecond);
			//Repeat when exhausting all frames	
			index = index % totalFrames;
			
			// Size of every tile
			Vector2 size = new Vector2(1.0f / columnSize, 1.0f / rowSize);
			
			// Calcualte the index of the current frame
			int uIndex = index % columnSize;
			int vIndex = index / columnSize;
			
			// Build offset mapping
			Vector2 offset = new Vector2((uIndex + colFrameStart) * size.x, 1.0f - size.y - (vIndex + rowFrameStart) * size.y);
			
			renderer.material.mainTextureOffset = offset;
			renderer.material.mainTextureScale = size;
			
		}
	}
	
	void Start(){
		
		// The stored trophy value picks the column of the trophy sheet to show; an unset key shows
		// column 0.
		if(PlayerPrefs.GetInt("raceTypeNumber") == 1){
		 colFrameStart = PlayerPrefs.GetInt(trophySprint);
		}else if(PlayerPrefs.GetInt("raceTypeNumber") == 2){
		 colFrameStart = PlayerPrefs.GetInt(trophyCircuit);
		}else if(PlayerPrefs.GetInt("raceTypeNumber") == 3){
		 // Race types 3 and 5 have no trophy key, so the trophy is hidden instead.
		 renderer.enabled = false;
		}else if(PlayerPrefs.GetInt("raceTypeNumber") == 4){
		 colFrameStart = PlayerPrefs.GetInt(tropyKnockOut);
		}else if(PlayerPrefs.GetInt("raceTypeNumber") == 5){
		 renderer.enabled = false;
		}
		

	
	}
	
	void Update () {
		
		if(canAnimate){
			// With colFrameStart set from the trophy key, totalFrames of 1 keeps that single tile
			// showing.
			aniSprited3(columnSize, rowSize, colFrameStart, rowFrameStart, totalFrames, framesPerSecond);
		}
	}
}
