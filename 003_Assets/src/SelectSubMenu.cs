/*
 * Builds a confirmation popup at runtime: a background quad, a yes quad, a no quad and a text
 * object, all parented to this transform on layer 8. Start first derives a scale factor from the
 * screen size against a 480x320 base, then creates every object sized and placed by that factor.
 * The quads start with their renderers off. Update_SelectMenuRenerState shows or hides the three
 * quads together and moves the text into or out of view. Delete_object destroys only the yes and
 * no objects.
 */
using UnityEngine;

[System.Serializable]
public class SelectSubMenu : MonoBehaviour 
{
	public GameObject YesObj; 
	public GameObject NoObj; 
	
	public MeshRenderer YesRender;
	public MeshRenderer NoRender;
	public Transform YesTrans;
	public Transform NoTrans;
	
	public GameObject MesgBG;
	public Transform MesgBGTrans;
	public MeshRenderer MesgBGRender;
	
	public GameObject Mesg;
	public Transform MesgTrans;
	public SysFontText MesgText;

	public Vector2 Offset;
	public Vector2 Tilling;
	public Vector3 Scale;
	public Vector3 Pos;
	
	public bool  	bPauseOpening;
	public bool  	bPauseClosing;
	public float  	PauseTimeCount;
	public float  	Temp1;
	public float  	Temp2;
	
	public bool  	bIsSubMenu;
	public int  	nSelectScene;
	
	//€--- Update_Resolution
	public float  	fIPadSacle;
	public Vector2  	Resolution_Pos;
	public bool  	bIsPad;
	public float  	TempTimeScale;
	public bool  	tempflag;
	public bool  	siwtchTemp;
	//€--------------------------
	
	public virtual void Start ()
	{
		// Create_Object multiplies its sizes and offsets by fIPadSacle, so the factor must be
		// computed first.
		Update_Resolution();
		Create_Object();
	}
	
	public virtual void Update_Camera ()
	{
		Camera		 cameraTarget = null;
		cameraTarget = GameObject.Find("GUI_Camera").GetComponent("Camera") as Camera;
	
		cameraTarget.orthographic = true;
		// An orthographic size of half the screen height makes one world unit match one pixel.
		int VirtualScreen_Hieght = Screen.height / 2;
		cameraTarget.orthographicSize = VirtualScreen_Hieght;
	}
	

	public virtual void Delete_object ()
	{
		Destroy(YesObj);
		Destroy(NoObj);
	}
	
	public virtual void Update_Resolution ()
	{
		//€---- 해상도 수정 2010.7.28-----
		bool		Text_slope;
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
			Text_slope = false;
		else
			Text_slope = true;
		
		float temp_Resolution;
		temp_Resolution = 0;
		
		// This only ever sets the flag to true; a width of 480 or less leaves it as it was.
		if(Screen.width > 480) bIsPad = true;
		
		fIPadSacle = Screen.width / 480.0f;
		
		temp_Resolution = 320 * fIPadSacle;
		
		// If scaling by width would make the 320 base taller than the screen, fit by height
		// instead. For 1136x640, 1136/480 is about 2.37 and 320 times that is about 757, which
		// exceeds 640. The scale becomes 2, the width becomes 960, and x is (1136-960)/2 = 88.
		if(temp_Resolution > Screen.height)
		{
			fIPadSacle = Screen.height / 320.0f;
			temp_Resolution = 480.0f * fIPadSacle;
			Resolution_Pos.x = (Screen.width - temp_Resolution) / 2.0f;
			Resolution_Pos.y = 0;
		} else {
			// The width fit leaves spare height, so it is centred. For 1024x768 the scale is about
			// 2.13 and the height about 683, giving y of about 42.7.
			Resolution_Pos.y = (Screen.height - temp_Resolution) / 2;
			Resolution_Pos.x = 0;
		}
	}
	
	/// <summary>
	/// _Select is not read. Any language other than the three listed leaves Text unchanged.
	/// </summary>
	public virtual void Update_Message (int _Select)
	{
		//€--- 여기에 대사 텍스트 입력
		if(LanguageTable.GetCurrentLanguage() == "english")
			MesgText.Text = "Return to the main menu, please?";
		else if(LanguageTable.GetCurrentLanguage() == "korean")
			MesgText.Text = "메인 메뉴로 돌아겠습니까?";
		else if(LanguageTable.GetCurrentLanguage() == "japanese")
			MesgText.Text = "メインメニューに戻りますか?";
	}
	
	public virtual bool GetbPauseOpening ()
	{
		return (bPauseOpening);
	}
	
	/// <summary>
	/// The text object has no renderer toggled here, so it is hidden by moving it far up in local
	/// y. The method returns false in every case.
	/// </summary>
	public virtual bool Update_SelectMenuRenerState (bool _Switch)
	{
		MesgBGRender.enabled = _Switch;
		YesRender.enabled = _Switch;
		NoRender.enabled = _Switch;
		if(_Switch)
			MesgTrans.localPosition = new Vector3(0, 15, 0.7f);
		else
			MesgTrans.localPosition = new Vector3(0, 10000, 0.7f);
	
		return false;
	}
	
	public virtual void Create_Object ()
	{
		MeshFilter  meshfilter ;
		Mesh  mesh ;
		
		Transform  MinusTrans = null;
		Quaternion QuaRot = new Quaternion();
		
		MesgBG = new GameObject();
		MesgBG.AddComponent(typeof(MeshFilter));
		MesgBG.AddComponent(typeof(MeshRenderer));
		MesgBG.name = "MesgBG";
		MesgBG.layer = 8;
		MesgBG.transform.parent = transform;
		meshfilter = MesgBG.GetComponent(typeof(MeshFilter)) as MeshFilter;
		meshfilter.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
		MesgBGTrans = MesgBG.transform;
		MesgBGRender = MesgBG.GetComponent(typeof(MeshRenderer)) as MeshRenderer;
		// The popup starts hidden until Update_SelectMenuRenerState(true) enables it.
		MesgBGTrans.renderer.enabled = false;
		MesgBGTrans.renderer.material.mainTexture = Resources.Load("gui/common/Popup", typeof(Texture2D)) as Texture2D;
		MesgBGTrans.renderer.material.shader = Shader.Find ("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
		//€--- Pos & Scale & Rotetion
		QuaRot.eulerAngles = new Vector3(90, 180, 0);
		MesgBGTrans.localRotation = QuaRot;
		MesgBGTrans.localPosition = new Vector3(0, 0, 0.9f);
		// The background is 300 by 120 base units, for example 600 by 240 at a scale of 2.
		MesgBGTrans.localScale = new Vector3(300 * fIPadSacle, 1, 120 * fIPadSacle);
		
		
		
		YesObj = new GameObject();
		YesObj.AddComponent(typeof(MeshFilter));
		YesObj.AddComponent(typeof(MeshRenderer));
		YesObj.name = "YesObj";
		YesObj.layer = 8;
		YesObj.transform.parent = transform;
		meshfilter = YesObj.GetComponent(typeof(MeshFilter)) as MeshFilter;
		meshfilter.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
		YesTrans = YesObj.transform;
		YesRender = YesObj.GetComponent(typeof(MeshRenderer)) as MeshRenderer;
		YesRender.enabled = false;
		YesRender.material.mainTexture = Resources.Load("gui/common/yes1", typeof(Texture2D)) as Texture2D;
		YesRender.material.shader = Shader.Find ("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
		//€--- Pos & Scale & Rotetion
		QuaRot.eulerAngles = new Vector3(90, 180, 0);
		YesTrans.localRotation = QuaRot;
		// Yes sits right of centre and No left (x of 53 and -58 base units). Their z of 0.8 lies
		// between the background at 0.9 and the text at 0.7.
		YesTrans.localPosition = new Vector3(53 * fIPadSacle, -31 * fIPadSacle, 0.8f);
		YesTrans.localScale = new Vector3(28 * fIPadSacle, 1, 28 * fIPadSacle);
		
		
		NoObj = new GameObject();
		NoObj.AddComponent(typeof(MeshFilter));
		NoObj.AddComponent(typeof(MeshRenderer));
		NoObj.name = "NoObj";
		NoObj.layer = 8;
		NoObj.transform.parent = transform;
		meshfilter = NoObj.GetComponent(typeof(MeshFilter)) as MeshFilter;
		meshfilter.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
		NoTrans = NoObj.transform;
		NoRender = NoObj.GetComponent(typeof(MeshRenderer)) as MeshRenderer;
		NoRender.enabled = false;
		NoRender.material.mainTexture = Resources.Load("gui/common/no1", typeof(Texture2D)) as Texture2D;
		NoRender.material.shader = Shader.Find ("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
		//€--- Pos & Scale & Rotetion
		QuaRot.eulerAngles = new Vector3(90, 180, 0);
		NoTrans.localRotation = QuaRot;
		NoTrans.localPosition = new Vector3(-58 * fIPadSacle, -31 * fIPadSacle, 0.8f);
		NoTrans.localScale = new Vector3(28 * fIPadSacle, 1, 28 * fIPadSacle);
		
		
		Mesg = new GameObject();
		Mesg.name = "Mesg";
		Mesg.layer = 8;
		Mesg.transform.parent = transform;
		MesgTrans = Mesg.transform;
		// The text object is created with no mesh. Its font component is added and read back by
		// name.
		Mesg.AddComponent("SysFontText");
		MesgText = Mesg.GetComponent("SysFontText") as SysFontText;
		MesgText.Alignment = SysFont.Alignment.MiddleCenter;
		//€--- Pos
		MesgTrans.localPosition = new Vector3(0, 100000, 0.7f);
		
		if(bIsPad) 
			MesgText.FontSize = 20; 
		else
			MesgText.FontSize = 16; 
		
		// The text wraps at 283 base units, just inside the 300-unit background.
		MesgText.MaxWidthPixels = (int)(283 * fIPadSacle);
		// Fills in the initial prompt for the current language.
		Update_Message(1);
	}
	
	public virtual void Main ()
	{
	}
}
