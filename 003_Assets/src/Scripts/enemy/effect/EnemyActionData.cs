/*
 * Plays a frame-by-frame sprite animation read from a text resource, one EnemyFrame per line.
 * Frames are drawn onto a panel transform and material that all instances share through static
 * fields, so Init must run before any playback. Play loops forever. PlaySuspend plays once and,
 * after the last frame is shown, sets EnemyPlayer.action to the given event so the boss moves to
 * its next state.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyActionData
{
	public int currentIndex;
	public float now;
	private float afterTime;
	[NonSerialized]
	private static Transform panelTransform;
	[NonSerialized]
	private static Material panelMaterial;
	[NonSerialized]
	private const string PATH = "tutorial/enemyaction/";
	public EnemyFrame[] enemyFrames;
	public EnemyFrame currentEnemyFrame;
	public float beforeTime;

	public EnemyActionData(string filename)
	{
		var asset = Resources.Load(PATH + filename, typeof(TextAsset)) as TextAsset;
		// A trailing newline leaves an empty final line, which still becomes a frame.
		var array = asset.text.Split(new char[]{'\n'});
		var length = array.Length;
		enemyFrames = new EnemyFrame[length];

		for (var i = 0; i < length; i++) {
			enemyFrames[i] = new EnemyFrame(array[i]);
		}

		currentEnemyFrame = enemyFrames[0];
	}

	public static void Init(Transform _transform, Material _material)
	{
		panelTransform = _transform;
		panelMaterial = _material;
	}

	public virtual void Play()
	{
		var now = Time.timeSinceLevelLoad;

		// Each frame stays until its time passes: a 0.1 s frame shown at 5.0 is replaced after
		// 5.1. afterTime starts at 0, so the first call shows frame 0 at once.
		if (afterTime < now)
		{
			currentEnemyFrame = enemyFrames[currentIndex];
			panelTransform.localScale = currentEnemyFrame.scale;
			panelTransform.localPosition = currentEnemyFrame.position;
			panelMaterial.mainTexture = currentEnemyFrame.texEnemy;
			panelMaterial.mainTextureScale = currentEnemyFrame.tiling;
			panelMaterial.mainTextureOffset = currentEnemyFrame.offset;
			afterTime = now + currentEnemyFrame.time;

			if ((currentIndex += 1) == enemyFrames.Length)
			{
				currentIndex = 0;
			}
		}
	}

	public virtual void PlaySuspend(EnemyEvent @event)
	{
		var now = Time.timeSinceLevelLoad;

		if (afterTime < now)
		{
			currentEnemyFrame = enemyFrames[currentIndex];
			panelTransform.localScale = currentEnemyFrame.scale;
			panelTransform.localPosition = currentEnemyFrame.position;
			panelMaterial.mainTexture = currentEnemyFrame.texEnemy;
			panelMaterial.mainTextureScale = currentEnemyFrame.tiling;
			panelMaterial.mainTextureOffset = currentEnemyFrame.offset;
			afterTime = now + currentEnemyFrame.time;

			if ((currentIndex += 1) == enemyFrames.Length)
			{
				EnemyPlayer.action = @event;
			}
		}
	}
}
