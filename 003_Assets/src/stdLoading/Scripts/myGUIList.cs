/*
 * Positions a pool of child transforms and every SysFontText in the scene as screen-space GUI
 * elements under an orthographic camera, one slot per element. Init gathers both pools, fits the
 * camera to the screen and parks everything off screen. Each frame the caller passes rects to
 * DrawGUI and TextGUI with increasing slot numbers, then calls EndLoop. EndLoop hides slots that
 * were used in the previous frame but not in this one, and re-arms redrawToggle for the next
 * frame. A rotation set by SetRotation applies to every later draw call until it is changed.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;	// implicit using System 의 Object class 와 충돌

[Serializable]
public class GUIList {
    public Transform[] 	list;
	public SysFontText[] textList;
	/// <summary>
	/// High-water count of image slots in use, grown by DrawGUI and cut back by EndLoop; nowIndex
	/// holds the slot last drawn this frame plus one.
	/// </summary>
	public int 			index;
	public int 			nowIndex;
	/// <summary>
	/// Same pair of counters as index and nowIndex, kept for the text pool.
	/// </summary>
	public int 			textIndex;
	public int 			nowTextIndex;
	public int 			textListLen;
	public int			listLen;
	public int 			fontSize;
	
	public float		redrawTime;
	/// <summary>
	/// Starts false, so DrawGUI and TextGUI do nothing until EndLoop has run once; EndLoop leaves
	/// it true after that.
	/// </summary>
	public bool			redrawToggle;
	
	public Camera		cam;
	
	public float		beforeResW;
	public float		beforeResH;
	
	public Quaternion	rotation;
	
	public GUIList()
	{
		fontSize = 30;
	}
	
	//myGUI list init
	public virtual void Init(Transform transform, Camera cameraTarget) 
	{
		cam = cameraTarget;
		
		list = new Transform[transform.childCount];
		
		
		// Takes every SysFontText object in the scene, not only children of transform, so the text
		// slots are shared scene-wide.
		textList = Object.FindObjectsOfType(typeof(SysFontText)) as SysFontText[];
		
		
		//setting pannel
		for(int i = 0; i < transform.childCount; i++) {
			list[i] = transform.GetChild(i);
		}
		
		//fist index init
		index = 0;
		nowIndex = 0;
		listLen = list.Length;
		textListLen = textList.Length;
		
		ReSize();
		Reset();
		
		redrawTime = Time.timeSinceLevelLoad;
	}
	//GUI loop
	public virtual void Loop() 
	{
		// Only a height change triggers ReSize, because the camera size depends on height alone.
		if(Screen.height != beforeResH) {
			ReSize();
		}
	}
	
	//Set Text Rect and String and Font Option
	public virtual void TextGUI(Rect rect, string str, int fixIndex, bool pivotCenter) 
	{
		if(redrawToggle == true) {
			if(fixIndex >= 0) nowTextIndex = fixIndex+1;
			
			textList[fixIndex].transform.localRotation = Quaternion.identity;
			Vector3 beforePos = textList[fixIndex].transform.localPosition;
			Vector3 beforeScale = textList[fixIndex].transform.localScale;
			
			// On a 480x320 screen with rect (0,0,100,50) this gives x = 0 - 240 + 100 = -140, y =
			// 0 + 160 - 50 = 110, z = 0; with pivotCenter it gives x = 50 - 240 = -190, y = -25 +
			// 160 = 135, the rect centre.
			Vector3 afterPos = new Vector3(rect.x - Screen.width/2f + rect.width, -rect.y + Screen.height/2f - rect.height, -fixIndex);
			Vector3 afterScale = new Vector3(rect.width/10, rect.height/10, 1);
			
			if(pivotCenter == true) afterPos = new Vector3(rect.x + rect.width/2 - Screen.width/2f, -rect.y - rect.height/2 + Screen.height/2f, -fixIndex);
			
			if(beforePos != afterPos) {
				textList[fixIndex].transform.localPosition = afterPos;
			}
			
			if(textList[fixIndex].transform.localRotation != rotation) {
				textList[fixIndex].transform.localRotation = rotation;
			}
			
			textList[fixIndex].Text = str;
			textList[fixIndex].FontSize = fontSize;
			
			// fixIndex is a local copy, so incrementing it only serves the comparison: textIndex
			// grows by one when this slot lies past the previous maximum, which assumes slots are
			// filled in order.
			fixIndex ++;
			if(fixIndex > textIndex) textIndex ++;
		}
	}
	
	//Set Draw Button Rect and texture Image
    public virtual void DrawGUI(Rect rect, Texture2D tex, int fixIndex, bool pivotCenter, int spaceX, int spaceY)
    {
        if (redrawToggle == true)
        {
            if (fixIndex >= 0) nowIndex = fixIndex + 1;

            string name = string.Empty;
            list[fixIndex].localRotation = Quaternion.identity;

            // The current texture name is read so that SetTexture is skipped when a texture with
            // the same name is already assigned.
            if (list[fixIndex].renderer.material.GetTexture("_MainTex") != null) name = list[fixIndex].renderer.material.GetTexture("_MainTex").name;

            Vector3 beforePos = list[fixIndex].localPosition;
            Vector3 beforeScale = list[fixIndex].localScale;
            
            // X is mirrored and screen y maps to local z, with the slot number as the local y
            // depth. For a 480x320 screen, rect (0,0,100,50) and zero spacing: x = 240 - 50 = 190,
            // z = -160 + 25 = -135, scale (10,1,5).
            Vector3 afterPos = new Vector3(-rect.x + Screen.width / 2f - rect.width / 2 - spaceX, fixIndex, rect.y - Screen.height / 2f + rect.height / 2 + spaceY);
            Vector3 afterScale = new Vector3(rect.width / 10, 1, rect.height / 10);
            
            if (pivotCenter == true) {
                afterPos = new Vector3(-rect.x + Screen.width / 2f - spaceX, fixIndex, rect.y - Screen.height / 2f + spaceY);
            }
            
            if (name != tex.name) {
                list[fixIndex].renderer.material.SetTexture("_MainTex", tex);
            }
            
            if (beforePos != afterPos) {
                list[fixIndex].localPosition = afterPos;
            }
            
            if (beforeScale != afterScale) {
                list[fixIndex].localScale = afterScale;
            }
            
			if(list[fixIndex].localRotation != rotation) {
				list[fixIndex].localRotation = rotation;
			}
			
            fixIndex++;
            if (fixIndex > index)
                index++;
        }
    }
	
	//Set Draw Button Rect and texture Image
    public virtual void DrawGUI(Rect rect, Texture2D tex, int fixIndex, bool pivotCenter)
    {
        // Works the same as the overload above with spaceX and spaceY both zero.
        if (redrawToggle == true)
        {
            if (fixIndex >= 0) nowIndex = fixIndex + 1;

            string name = string.Empty;
            list[fixIndex].localRotation = Quaternion.identity;
			
			//texture name
            if (list[fixIndex].renderer.material.GetTexture("_MainTex") != null) name = list[fixIndex].renderer.material.GetTexture("_MainTex").name;

            Vector3 beforePos = list[fixIndex].localPosition;
            Vector3 beforeScale = list[fixIndex].localScale;
            
            Vector3 afterPos = new Vector3(-rect.x + Screen.width / 2f - rect.width / 2, fixIndex, rect.y - Screen.height / 2f + rect.height / 2);
            Vector3 afterScale = new Vector3(rect.width / 10, 1, rect.height / 10);
            
            if (pivotCenter == true) {
                afterPos = new Vector3(-rect.x + Screen.width / 2f, fixIndex, rect.y - Screen.height / 2f);
            }
            
            if (name != tex.name) {
                list[fixIndex].renderer.material.SetTexture("_MainTex", tex);
            }
            
            if (beforePos != afterPos) {
                list[fixIndex].localPosition = afterPos;
            }
            
            if (beforeScale != afterScale) {
                list[fixIndex].localScale = afterScale;
            }
            
            if (list[fixIndex].localRotation != rotation) {
                list[fixIndex].localRotation = rotation;
            }

            fixIndex++;
            if (fixIndex > index)
                index++;
        }
    }
	
	
	//Reset not using GUI List
	public virtual void EndLoop()
	{
		// Example: the previous frame used 5 slots (index 5) and this one used 3 (nowIndex 3), so
		// slots 3 and 4 are parked and index becomes 3. A frame that draws nothing leaves nowIndex
		// at 0, so nothing is hidden.
		if(redrawToggle == true) {
			redrawToggle = false;
		}
		
		//GUI Reset///////////////////////////////
		//button sample not using => reset
		
		if(nowIndex < index && nowIndex > 0){
			//reset button
			for(int i=nowIndex; i<=index-1; i++)
				ResetOne(i);
			
			//next useMax index add 
			index = index - (index - nowIndex);
			
		}
		nowIndex = 0;
		//////////////////////////////////////////
		
		
		//GUI Text Reset//////////////////////////
		//text sample not using => reset
		
		if(nowTextIndex < textIndex && nowTextIndex > 0){
			//reset text
			for(int i=nowTextIndex; i<=textIndex-1; i++)
				ResetTextOne(i);
			
			//next useMax index add 
			textIndex = textIndex - (textIndex - nowTextIndex);
			
		}
		nowTextIndex = 0;
		//////////////////////////////////////////
		
		//normal global goto 0index
		redrawTime = Time.timeSinceLevelLoad;
		// Re-armed so that the next frame's draw calls take effect.
		redrawToggle = true;
	}
	
	//axis Y depth Set
	public virtual void SetDepth(int depth)
	{ 
		// Changes only the Y (depth) of the slot at nowIndex, which after a DrawGUI call is the
		// slot after the one just drawn.
		list[nowIndex].localPosition = new Vector3(list[nowIndex].localPosition.x, 
												   depth, 
												   list[nowIndex].localPosition.z);
	}
	
	//Rotation Y to Angle
	public virtual void SetRotation(float rot)
	{
		rotation = Quaternion.Euler(0,rot,0);
	}
	
	//GUI List Reset
	public virtual void Reset()
	{
		foreach(Transform i in list) 
		{
			// Parking spot at twice the screen size, well outside the screen-sized area that the
			// draw calls use.
			i.localPosition = new Vector3( Screen.width * 2 , 0, Screen.height * 2);
		}
		
		foreach(SysFontText i in textList) 
		{
			i.transform.localPosition = new Vector3( Screen.width * 2 , 0, Screen.height * 2);
		}
	}
	
	//Reset
	public virtual void ResetOne(int _index) {
		list[_index].localPosition = new Vector3( Screen.width * 2 , 0, Screen.height * 2);
	}
	
	//Reset Text
	public virtual void ResetTextOne(int _index) {
		textList[_index].transform.localPosition = new Vector3( Screen.width * 2 , 0, Screen.height * 2);
	}
	
	//GUI ReSetting, touch Move
	public virtual void ReSize() {
		// Orthographic size is half the view height, so one world unit equals one pixel;
		// Screen.height / 2 is integer division, so a height of 321 gives 160.
		cam.orthographicSize = Screen.height / 2;
	}
	
	public virtual void Clear(){
		list=null;	
		
		// Destroys the text objects collected in Init, using the count taken then. The image slots
		// are only dropped, not destroyed, and any later call that indexes list or textList fails.
		for(int i=0 ; i<textListLen ; ++i)
			Object.Destroy(textList[i].gameObject);
			
		textList=null;
	}
}
