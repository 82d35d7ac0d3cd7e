/*
 * Unity component whose Clear finds every loaded AudioClip and then every Texture, logs each name
 * and unloads it; Awake, Update and Main are empty virtual methods that subclasses can override.
 */
using UnityEngine;

[System.Serializable]
public class Optimizer : MonoBehaviour
{
    public virtual void Awake()
    {

    }

    public virtual void Clear()
    {
        Debug.Log("execute");

        // FindObjectsOfTypeAll also returns loaded assets that no scene object references.
        AudioClip[] audios = (AudioClip[])Resources.FindObjectsOfTypeAll(typeof(AudioClip));
        for (int index = 0, count = audios.Length; index < count; index++)
        {
            Debug.Log("delete audio resources : " + audios[index].name);
            Resources.UnloadAsset(audios[index]);
        }

        Texture[] textures = (Texture[])Resources.FindObjectsOfTypeAll(typeof(Texture));
        for (int index = 0, count = textures.Length; index < count; ++index)
        {
            // An exception on one texture is caught, so the loop still unloads the remaining
            // textures.
            try
            {
                Debug.Log("delete texture resources : " + textures[index].name);
                Resources.UnloadAsset(textures[index]);
            }
            catch (System.Exception exception)
            {

            }
        }
    }

    public virtual void Update()
    {

    }

    public virtual void Main()
    {

    }
}
