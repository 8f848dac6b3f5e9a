/*
 * Scrolls a material's texture offset every frame, at speedX and speedY units per second on each
 * axis.
 */
using UnityEngine;


public class MaterialOffset : MonoBehaviour {

	public Material mat;
	public float speedX = 1f;
	public float speedY = 1f;
	public string texturePropertyName = "_BumpMap";

	void Update(){
		Vector2 offset = mat.GetTextureOffset (texturePropertyName);
		offset.x += Time.deltaTime * speedX;
		offset.y += Time.deltaTime * speedY;
		mat.SetTextureOffset (texturePropertyName, offset);
	}


}
