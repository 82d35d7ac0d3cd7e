/*
 * Plays a short sprite-sheet animation by stepping this object's material through UV frames and
 * firing a pooled sound on some of them. Awake picks a frame table by the object's name, parses
 * each comma-separated entry into a Frame and hides the renderer. OnEnable shows the renderer on
 * frame 0 and stamps the start time. FixedUpdate applies one frame each time the previous frame's
 * duration has elapsed. After the last frame it disables itself and hides the renderer, so
 * enabling the component again replays the sequence.
 */
using System;
using System.Globalization;
using UnityEngine;

[Serializable]
public class AuraPlayer : MonoBehaviour
{
	/// <summary>
	/// This is the frame most recently applied; its time sets how long FixedUpdate waits before
	/// applying the next entry.
	/// </summary>
	public Frame currentFrame;
	/// <summary>
	/// Each entry reads time,sound,scaleX,scaleY,offsetX,offsetY, where sound is n for none, s0 or
	/// s1.
	/// </summary>
	public string[] ani_data = new string[9];
	public Frame[] ani_frame;
	public Material myMaterial;
	public Renderer myRenderer;
	public Transform myTransform;
	public Transform hitmanTransform;
	/// <summary>
	/// This holds the level time when the current frame was applied or when playback began.
	/// </summary>
	public float beforeTime;
	public string objectName;
	[NonSerialized]
	private const string N = "n";
	[NonSerialized]
	private const string S0 = "s0";
	[NonSerialized]
	private const string S1 = "s1";
	public AudioPoolManager audioPool;
	/// <summary>
	/// This is the index of the next frame to apply, and it goes back to 0 when the sequence ends.
	/// </summary>
	private int currentIndex;

	public virtual void Awake()
	{
		// The pool comes from the camera returned by Camera.main, which must carry an
		// AudioPoolManager by Awake.
		audioPool = Camera.main.GetComponent(typeof(AudioPoolManager)) as AudioPoolManager;
		myTransform = transform;
		objectName = gameObject.name;
		// Names not matched below keep the serialized ani_data, which must then use the same
		// six-field format.
		var name = gameObject.name;

		if (name == "Aura1")
		{
			ani_data[0] = "0.08,s0,0.15,0.14,0.0,0.855";
			ani_data[1] = "0.04,n,0.15,0.14,0.15,0.855";
			ani_data[2] = "0.03,n,0.15,0.14,0.45,0.855";
			ani_data[3] = "0.02,n,0.15,0.14,0.6,0.855";
			ani_data[4] = "0.01,n,0.15,0.14,0.7,0.855";
			ani_data[5] = "0.01,n,0.15,0.14,0.85,0.855";
			ani_data[6] = "0.01,n,0.15,0.14,0.7,0.855";
			ani_data[7] = "0.01,n,0.15,0.14,0.7,0.855";
			ani_data[8] = "0.01,n,0.15,0.14,0.7,0.855";
		}
		else if (name == "Aura2")
		{
			ani_data[0] = "0.002,s0,0.19,0.19,0.002,0.354";
			ani_data[1] = "0.002,n,0.19,0.19,0.202,0.354";
			ani_data[2] = "0.002,n,0.19,0.19,0.402,0.354";
			ani_data[3] = "0.002,n,0.19,0.19,0.602,0.354";
			// Aura2 switches to a different tile size and fires the s1 sound at index 4, midway
			// through the sequence.
			ani_data[4] = "0.005,s1,0.15,0.147,0.7,0.852";
			ani_data[5] = "0.002,n,0.19,0.19,0.602,0.354";
			ani_data[6] = "0.002,n,0.19,0.19,0.802,0.354";
			ani_data[7] = "0.002,n,0.19,0.19,0.602,0.354";
			ani_data[8] = "0.005,n,0.15,0.147,0.7,0.852";
		}
		else if (name == "Aura3")
		{
			ani_data[0] = "0.08,n,0.19,0.19,0.002,0.154";
			ani_data[1] = "0.08,n,0.19,0.19,0.202,0.154";
			ani_data[2] = "0.08,n,0.19,0.19,0.402,0.154";
			ani_data[3] = "0.08,n,0.19,0.19,0.602,0.154";
			ani_data[4] = "0.08,n,0.19,0.19,0.802,0.154";
			ani_data[5] = "0.08,n,0.19,0.19,0.602,0.154";
			ani_data[6] = "0.08,n,0.19,0.19,0.402,0.154";
			ani_data[7] = "0.08,n,0.19,0.19,0.202,0.154";
			ani_data[8] = "0.08,n,0.19,0.19,0.002,0.154";
		}
		else if (name == "Aura4")
		{
			ani_data[0] = "0.02,n,0.19,0.19,0.002,0.154";
			ani_data[1] = "0.02,n,0.19,0.19,0.202,0.154";
			ani_data[2] = "0.02,n,0.19,0.19,0.202,0.154";
			ani_data[3] = "0.02,n,0.19,0.19,0.602,0.154";
			ani_data[4] = "0.02,n,0.19,0.19,0.802,0.154";
			ani_data[5] = "0.02,n,0.19,0.19,0.602,0.154";
			ani_data[6] = "0.02,n,0.19,0.19,0.402,0.154";
			ani_data[7] = "0.02,n,0.19,0.19,0.202,0.154";
			ani_data[8] = "0.02,n,0.19,0.19,0.002,0.154";
		}
		else if (name == "Hit Autogun")
		{
			myTransform.localScale = new Vector3(0.08f, 1, 0.08f);
			myTransform.localPosition = new Vector3(-0.4f, 0.35f, 0);
			// The hit effects replace the array with four frames and also set their own scale and
			// local position.
			ani_data = new string[4];
			ani_data[0] = "0.02,n,0.18,0.13,0.005,0.01";
			ani_data[1] = "0.02,n,0.18,0.13,0.205,0.01";
			ani_data[2] = "0.02,n,0.18,0.13,0.405,0.01";
			ani_data[3] = "0.02,n,0.18,0.13,0.605,0.010";
		}
		else if (name == "Hit Shotgun")
		{
			myTransform.localScale = new Vector3(0.12f, 1, 0.12f);
			myTransform.localPosition = new Vector3(-0.4f, 0.35f, 0);
			ani_data = new string[4];
			ani_data[0] = "0.02,n,0.18,0.13,0.005,0.01";
			ani_data[1] = "0.02,n,0.18,0.13,0.205,0.01";
			ani_data[2] = "0.02,n,0.18,0.13,0.405,0.01";
			ani_data[3] = "0.02,n,0.18,0.13,0.605,0.01";
		}
		else if (name == "Blood(Clone)" || name == "Blood")
		{
			ani_data = new string[2];
			// Blood builds two identical one-second frames from these numbers; down works out to 1
			// - (0.265625 + 0.18359375) = 0.55078125.
			var width = 0.18359375f;
			var height = 0.16113281f;
			var up = 0.0126953125f;
			var down = 1 - (0.265625f + width);
			// The world position varies between 0.9 and 1.1 on x and y, and the Y rotation varies
			// from 0 to 80 degrees while X stays at 90.
			myTransform.position = new Vector3(UnityEngine.Random.Range(0.9f, 1.1f), UnityEngine.Random.Range(0.9f, 1.1f), 0);
			myTransform.localScale = new Vector3(0.2f, 1, 0.2f);

			var result = new Vector3(90, UnityEngine.Random.Range(0, 80f), 0);

			var save = myTransform.rotation;
			save.eulerAngles = result;
			myTransform.rotation = save;
			// Invariant culture keeps '.' as the decimal separator, so the invariant parse below
			// reads these values back under any locale.
			ani_data[0] = "1.0" + ",n," + width.ToString(CultureInfo.InvariantCulture) + "," + height.ToString(CultureInfo.InvariantCulture) + "," + up.ToString(CultureInfo.InvariantCulture) + "," + down.ToString(CultureInfo.InvariantCulture);
			ani_data[1] = "1.0" + ",n," + width.ToString(CultureInfo.InvariantCulture) + "," + height.ToString(CultureInfo.InvariantCulture) + "," + up.ToString(CultureInfo.InvariantCulture) + "," + down.ToString(CultureInfo.InvariantCulture);
		}

		// Each string becomes one Frame; an entry with fewer than six fields throws when a missing
		// index is read.
		ani_frame = new Frame[ani_data.Length];

		for (var i = 0; i < ani_data.Length; i++)
		{
			var temp = ani_data [i].Split (new char[]{ ',' });
			var frame = new Frame ();
			var value = frame;
			value.time = System.Convert.ToSingle (temp [0], CultureInfo.InvariantCulture);
			var effect = temp [1];

			// Codes other than n, s0 and s1 leave fxName at the new Frame's default.
			if (effect == "n")
			{
				value.fxName = null;
			}
			else
			{
				if (effect == "s0")
				{
					value.fxName = "zetwind";
				}
				else
				{
					if (effect == "s1")
					{
						value.fxName = "superarts";
					}
				}
			}

			value.scale = new Vector2 (System.Convert.ToSingle (temp [2], CultureInfo.InvariantCulture), System.Convert.ToSingle (temp [3], CultureInfo.InvariantCulture));
			value.offset = new Vector2 (System.Convert.ToSingle (temp [4], CultureInfo.InvariantCulture), System.Convert.ToSingle (temp [5], CultureInfo.InvariantCulture));
			ref Frame template = ref ani_frame [i];
			template = value;
		}

		myRenderer = renderer;
		// Unity calls Awake before OnEnable, so a component enabled at load hides the renderer
		// here and shows it again straight away.
		myMaterial = myRenderer.material;
		myRenderer.enabled = false;
	}

	public virtual void OnEnable()
	{
		beforeTime = Time.timeSinceLevelLoad;
		// Frame 0's UVs appear at once, and FixedUpdate applies frame 0 again after the first
		// wait, firing its sound.
		myMaterial.mainTextureScale = ani_frame [0].scale;
		myMaterial.mainTextureOffset = ani_frame [0].offset;
		myRenderer.enabled = true;
	}
	public virtual void FixedUpdate()
	{
		var now = Time.timeSinceLevelLoad;
		// currentFrame is not reset between plays, so on a replay the first wait uses the last
		// frame's time; for Aura1 that is 0.01 s.
		if(now - beforeTime < currentFrame.time)
		{
			return;
		}

		currentFrame = ani_frame[currentIndex];
		myMaterial = renderer.material;
		myMaterial.mainTextureScale = currentFrame.scale;
		myMaterial.mainTextureOffset = currentFrame.offset;

		// Playback ends in the same step that applies the last frame, so its UVs are set while the
		// renderer is being hidden, but its sound still plays.
		if ((currentIndex += 1) == ani_frame.Length)
		{
			enabled = false;
			myRenderer.enabled = false;
			currentIndex = 0;
		}

		if (!string.IsNullOrEmpty(currentFrame.fxName))
		{
			audioPool.PlayFxM(currentFrame.fxName);
		}

		// Timing restarts from this step rather than from the scheduled time, so a late step
		// pushes back every later frame.
		beforeTime = now;
	}
}
