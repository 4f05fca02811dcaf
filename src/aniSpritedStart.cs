using UnityEngine;

public enum AdMobAdPlacement
{
	TopLeft,
	TopCenter,
	TopRight,
	Centered,
	BottomLeft,
	BottomCenter,
	BottomRight
}

public enum AdMobAndroidAd
{
	phone320x50, // Phone (320x50)
	tablet300x250, // Tablet (300x250)
	tablet468x60, // Tablet (468x60)
	tablet728x90, // Tablet (728x90)
	smartBanner// Screen Width (100%)
}



public class aniSpritedStart : MonoBehaviour {
	
	public int columnSize;		//Number of columns in the map
	public int rowSize;			//Number of rows in the map
	public int colFrameStart;	//Starting column for animation sequence
	public int rowFrameStart;	//Starting row for animation sequence
	public int totalFrames;		//Total number of animation frames
	public int framesPerSecond;	//Framerate of the animation
	public bool isBananaTexture;
	public bool isMainMenu;
	public Material startPress;
	
	public Material notpressed;
	
	public AudioClip buttonClick;
	
	private Ray ray;
	private RaycastHit hit;
	
	public bool isPress;
	
	public bool canAnimate = true;
	
	public static bool isBanana = false;

	/// <summary>
	/// Parameters shadow the fields of the same name; callers pass the fields in.
	/// </summary>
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
			// Example: 4 columns, index 6 gives uIndex 2, vIndex 1, i.e. third tile of the second
			// row.
			int vIndex = index / columnSize;
			
			// Build offset mapping
			Vector2 offset = new Vector2((uIndex + colFrameStart) * size.x, 1.0f - size.y - (vIndex + rowFrameStart) * size.y);
			
			// Reading renderer.material gives this object its own material instance, so offsets
			// don't affect other objects sharing it.
			renderer.material.mainTextureOffset = offset;
			renderer.material.mainTextureScale = size;
			
		}
	}

	void Start(){
		 
		if(canAnimate){
		 // Runs once here so the first frame is correct before Update.
		 aniSprited3(columnSize, rowSize, colFrameStart, rowFrameStart, totalFrames, framesPerSecond);
		 
		 

		 }

	}
	
	
	void Update () {
		
		if(isMainMenu){
			if(Input.GetMouseButtonDown(0)){
			 ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray,out hit)){
					if(hit.transform == transform){
						// This material swap replaces the animated material, so animation
						// continues on startPress while pressed.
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
		if(canAnimate){
		 aniSprited3(columnSize, rowSize, colFrameStart, rowFrameStart, totalFrames, framesPerSecond);
		 
		 

		 }
		

	}
}
