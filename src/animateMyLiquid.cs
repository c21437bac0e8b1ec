/*
 * Every 0.05 seconds, advances a shared offset and applies it to the material's bump and main
 * textures in mirrored diagonal directions, so they drift against each other.
 */
using UnityEngine;

[System.Serializable]
public class animateMyLiquid : MonoBehaviour
{
	public Material mat;
	public float offset;

	public virtual void Start ()
	{
		InvokeRepeating("Updates",0.05f,0.05f);
	}

	public virtual void Updates ()
	{
		offset += 0.001f;
		// At 0.001 per 0.05-second tick, the offset reaches 1 after 1000 ticks (about 50 seconds)
		// and then wraps back to 0.
		if ((offset >= 1 || offset <= -1)) {
			offset = 0;
		}
		Vector2 mainOffset = mat.mainTextureOffset;
		mainOffset.x = offset;
		mat.mainTextureOffset = mainOffset;
		mainOffset = mat.mainTextureOffset;
		mainOffset.y = offset;
		mat.mainTextureOffset = mainOffset;
		mat.SetTextureOffset("_BumpMap",new Vector2(offset,-offset));
		mat.SetTextureOffset("_MainTex",new Vector2(-offset,offset));
	}
}
