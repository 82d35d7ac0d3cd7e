/*
 * Sizes and places a camera's viewport, and moves and scales the object carrying this script onto
 * the same area, using a layout drawn for a 480 by 320 reference screen. Start caches the object's
 * own transform first, because Set writes through myTransform, and records the screen size after
 * Set. Set picks the camera by scene name, computes a box centre and size in pixels measured from
 * the screen centre, and derives the normalized viewport rect from them. Start, Set and Update are
 * virtual, so a subclass can replace any of them.
 */
using UnityEngine;

public class TwoDimenssion : MonoBehaviour
{

    public Rect region = new Rect(0, 0, 0, 0);
    public Transform myTransform;     //이동할 대상오브젝트
    private float screen_width;        //가로길이
    private float screen_height;       //세로길이

    Rect myRegion;
   
	
	// Use this for initialization
    public virtual void Start()
    {
       
        // Must run before Set, which writes position and scale through myTransform.
        myTransform  = transform;			//해당스크립트가 컴포넌트된 오브젝트를 갖고옴.
        Set();
     
        
        screen_width = Screen.width;
        screen_height = Screen.height;
    }
    public virtual void Set()
    {
        GameObject cam;
        Vector3 center;
        Vector3 size;
        // The "stores" scene uses the camera named "Camera" with orthographic size 180 and a 130
        // by 230 reference box centred at (79, 142); every other scene uses "HitmanCam" with size
        // 160 and a 120 by 190 box at (80, 165).
        if (Application.loadedLevelName == "stores")
        {
             cam = GameObject.Find("Camera");

            // If no camera is found, neither the viewport nor the transform changes.
            if (cam != null)
            {
                Camera camPort = cam.GetComponent<Camera>();

              
                camPort.orthographicSize = 180f;


                float window_width = (float)Screen.width / (float)Screen.height;

               
                // A screen wider than 3:2 leaves side bars: offset is the share of half the width
                // outside the scaled 480 by 320 area, and horizontal values shrink by (1 -
                // offset). For 1920 by 1080, offset = (1920 - 1620) / 2 / 960 = 0.15625, so size.x
                // = 520 * 0.84375 = 438.75.
                if (window_width > 3f / 2f)
                {
                    float offset = (Screen.width - Screen.height / 320f * 480) / 2f / (Screen.width / 2f);

                    center = new Vector3(-Screen.width / 2f * (1 - offset) + 79 * Screen.width / 480f * (1 - offset), -Screen.height / 2f + 142 * Screen.height / 320f, 2);
                    size = new Vector3(130 * Screen.width / 480f * (1 - offset), 230 * Screen.height / 320f, 1);

                }
                else if (window_width < 3f / 2f)
                {
                    // A screen narrower than 3:2 does the same on the vertical axis, shrinking
                    // heights and y positions by the unused share of half the height.
                    float offset = (Screen.height - Screen.width / 480f * 320) / 2f / (Screen.height / 2f);

                    center = new Vector3(-Screen.width / 2f + 79 * Screen.width / 480f, -Screen.height / 2f * (1 - offset) + 142 * Screen.height / 320f * (1 - offset), 2);
                    size = new Vector3(130 * Screen.width / 480f, 230 * Screen.height / 320f * (1 - offset), 1);
                }
                else
                {
                    // An exact 3:2 ratio needs no offset, so the reference box scales straight to
                    // the screen.
                    center = new Vector3(-Screen.width / 2f + 79 * Screen.width / 480f, -Screen.height / 2f + 142 * Screen.height / 320f, 2);
                    size = new Vector3(130 * Screen.width / 480f, 230 * Screen.height / 320f, 1);
                }






                // Adding half the screen moves from centre-origin pixels to a bottom-left origin,
                // and dividing by the screen size gives 0..1 viewport values, trimmed by 3
                // reference pixels on each side. The inset terms use integer division, so for 1920
                // by 1080 the inset is 12 by 10 pixels.
                camPort.rect = new Rect((center.x - size.x / 2f + Screen.width / 2f + 3 * Screen.width / 480) / Screen.width,
                                    (center.y - size.y / 2f + Screen.height / 2f + 3 * Screen.height / 320) / Screen.height,
                                    (size.x - 6 * Screen.width / 480) / Screen.width,
                                    (size.y - 6 * Screen.height / 320) / Screen.height);



                // The object gets the full box before the inset, with z set to 2 for position and
                // 1 for scale.
                myTransform.position = center;
                myTransform.localScale = size;
            }

        }
        else
        {
             cam = GameObject.Find("HitmanCam");

             if (cam != null)
             {
                 Camera camPort = cam.GetComponent<Camera>();

              
                 camPort.orthographicSize = 160f;


                 float window_width = (float)Screen.width / (float)Screen.height;



                 if (window_width > 3f / 2f)
                 {
                     float offset = (Screen.width - Screen.height / 320f * 480) / 2f / (Screen.width / 2f);

                     center = new Vector3(-Screen.width / 2f * (1 - offset) + 80 * Screen.width / 480f * (1 - offset), -Screen.height / 2f + 165 * Screen.height / 320f, 2);
                     size = new Vector3(120 * Screen.width / 480f * (1 - offset), 190 * Screen.height / 320f, 1);

                 }
                 else if (window_width < 3f / 2f)
                 {
                     float offset = (Screen.height - Screen.width / 480f * 320) / 2f / (Screen.height / 2f);

                     center = new Vector3(-Screen.width / 2f + 80 * Screen.width / 480f, -Screen.height / 2f * (1 - offset) + 165 * Screen.height / 320f * (1 - offset), 2);
                     size = new Vector3(120 * Screen.width / 480f, 190 * Screen.height / 320f * (1 - offset), 1);
                 }
                 else
                 {
                     center = new Vector3(-Screen.width / 2f + 80 * Screen.width / 480f, -Screen.height / 2f + 165 * Screen.height / 320f, 2);
                     size = new Vector3(120 * Screen.width / 480f, 190 * Screen.height / 320f, 1);
                 }





                 camPort.rect = new Rect((center.x - size.x / 2f + Screen.width / 2f + 3 * Screen.width / 480) / Screen.width,
                                     (center.y - size.y / 2f + Screen.height / 2f + 3 * Screen.height / 320) / Screen.height,
                                     (size.x - 6 * Screen.width / 480) / Screen.width,
                                     (size.y - 6 * Screen.height / 320) / Screen.height);




                 // Same placement as the stores branch, using this scene's box.
                 myTransform.position = center;
                 myTransform.localScale = size;
             }
           
        }
    }
	// Update is called once per frame
    public virtual void Update()
    {      
    }


}
