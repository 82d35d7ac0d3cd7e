/*
 * Drives a textured quad as a screen-space GUI image. Callers set its texture, position, size and
 * depth, and then Calc turns the top-left screen rect into the transform's scale and a centred
 * world position. Awake caches the transform, the material and the screen size, so it must run
 * first, and later screen changes are not picked up. Visibility is carried only by z: the quad
 * sits at its depth or is pushed to z 1000.
 */
using UnityEngine;

using System;

[Serializable]
public class ImagePanel : MonoBehaviour {	
	public UnityEngine.Texture2D texture;
	
	public float x;
	public float y;
	public float depth;
	
	public Transform myTransform;
	public Material myMaterial;
	public bool isTopLeft;
	public Anchor anchor;
	public bool isRenderered;
	
	public float screen_width;
	public float screen_height;
		
	public Rect rect;
	public Rect inputRect;
	public bool isRelatived = true;
	
	public float width, height;

	
	
	public virtual void Awake()
	{		
		this.gameObject.layer = 8;
		myTransform = transform;
		isTopLeft = true;
		isRenderered = true;
		anchor = Anchor.TopLeft;
		screen_height = Screen.height;
		screen_width = Screen.width;
		// Reading renderer.material gives this object its own material instance, so tint and
		// texture changes affect only this panel.
		myMaterial = renderer.material;
	}

	
	
	public virtual void SetAnchor(Anchor anchor)
	{
		this.anchor = anchor;
	}

	public virtual void SetDepth(float depth)
	{
		this.depth = depth;
	}
	
	/// <summary>
	/// Position and size are stored before Calc runs because Calc reads those fields.
	/// </summary>
	public virtual void SetRect(Rect rect)
	{
		SetPosition(rect.x, rect.y);
		SetSize(rect.width, rect.height);
		Calc();
	}
	
	public virtual void SetAlpha(float alpha)
	{
		// Overwrites any _TintColor that SetTexture set, keeping RGB at 0.5 and changing only
		// alpha.
		myMaterial.SetColor("_TintColor",	new Color(0.5f,0.5f,0.5f,alpha));
	}
	
	public virtual void SetColor(Color color)
	{		
		myMaterial.SetColor("_MainColor", color);
	}

	/// <summary>
	/// The flag passed in is not stored. Calc reapplies the isRenderered field, which only Awake
	/// sets.
	/// </summary>
	public virtual void SetRenderered(bool isRenderered)
	{
		if(isRenderered == true)
		{
			float depth = this.depth;
			myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y, depth);
		}
		else
		{
			if(myTransform)
			{
				int depth = 1000;
				myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y, depth);				
			}
			
		}
	}
	
	public virtual void SetRawTexture(Texture2D texture)
	{
		myMaterial.mainTexture = texture;
		this.texture = texture;
	}

	
	
	/// <summary>
	/// Chooses the shader by scene and object name. Outside "stores", only "white" skips ARect.Get.
	/// In "stores", names starting with 's', and names containing "back" and "_" (except
	/// comment_back and price_back), also get a (1, 212/255, 0) tint.
	/// </summary>
	public virtual void SetTexture(Texture2D texture)
	{
		myMaterial = renderer.material;
		myMaterial.mainTexture = texture;
		
		if(Application.loadedLevelName != "stores")
		{
			if(this.name == "title" || this.name == "white")
			{
				myMaterial.shader = Shader.Find("Particles/Alpha Blended");
				
				if(this.name == "white")
					isRelatived = false;
				else 
					isRelatived = true;
			}
			else 
			{
				myMaterial.shader = Shader.Find("Mobile/Particles/Alpha Blended");
				isRelatived = true;
			}
		}
		
		
		
		else if(gameObject.name[0] == 's')
		{
			myMaterial.shader = Shader.Find("Particles/Alpha Blended");
			myMaterial.SetColor("_TintColor",	new Color(1.0f, 212.0f/255.0f, 0.0f));
		}
		
		else
		{
			if(gameObject.name.Contains("Lv_Back"))
			{
				myMaterial.shader = Shader.Find("Particles/Alpha Blended");
			}
			
		
		
			else if(gameObject.name.Contains("back") && gameObject.name.Contains("_") && gameObject.name != "comment_back" && gameObject.name != "price_back")
			{
				myMaterial.shader = Shader.Find("Particles/Alpha Blended");
				myMaterial.SetColor("_TintColor",	new Color(1.0f, 212.0f/255.0f, 0.0f));
			}
			
			else 
			{
				myMaterial.shader = Shader.Find("Mobile/Particles/Alpha Blended");
			}
		}
		
		this.texture = texture;
		
		// Pixel size divided by 640/300, so a 128 x 64 texture gives 60 x 30. The size takes
		// effect only at the next Calc.
		width = texture.width /(640.0f/300.0f);
		height = texture.height /(640.0f/300.0f);
	}
	
	public virtual void SetSize(float width, float height)
	{
		this.width = width;
		this.height = height;
	}
	public virtual void SetPosition(float x, float y)
	{
		this.x = x;
		this.y = y;
	}
	
	public virtual void Calc()
	{		
		if(isRelatived == true)
			rect = ARect.Get(x,y,width,height);
		else 
			rect = new Rect(x,y,width,height);
		
		float rectWidth = rect.width;
		// Width drives scale x and height drives scale z, so the quad's face lies across local X
		// and Z.
		myTransform.localScale = new Vector3(rectWidth,myTransform.localScale.y, myTransform.localScale.z);	
		
		float rectHeight = rect.height;
		myTransform.localScale = new Vector3(myTransform.localScale.x,myTransform.localScale.y, rectHeight);
		
		
		
		// Moves from a top-left origin to a centred one. For an 800 x 480 screen and rect (40, 56,
		// 100, 22), x = 40 - 400 + 50 = -310 and y = -56 + 240 - 11 = 173.
		float positionX = (rect.x - screen_width/2) + myTransform.localScale.x/2;
		myTransform.position = new Vector3(positionX, myTransform.position.y, myTransform.position.z);
		
		
		float positionY = -rect.y + screen_height/2 - myTransform.localScale.z/2;
		myTransform.position = new Vector3(myTransform.position.x, positionY, myTransform.position.z);	
		
		SetRenderered(isRenderered);
	}

	/// <summary>
	/// Swaps only the texture, leaving shader, size and placement unchanged.
	/// </summary>
	public virtual	void SetRawTexture(string path)
	{
		Texture2D tex2D = Resources.Load(path, typeof(Texture2D)) as Texture2D;
		myMaterial.mainTexture = tex2D;
		texture = tex2D;
	}

	
}
