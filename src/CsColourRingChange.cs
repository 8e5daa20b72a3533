using UnityEngine;
public class CsColourRingChange : MonoBehaviour {


	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Reading material gives this renderer its own copy, so only this ring turns green.
	/// </summary>
	public void ColourChange(){

		// Gets the renderer of this object
		Renderer ringRenderer = GetComponent<Renderer>();

		// Changes Shaders to standard 
		ringRenderer.material.shader = Shader.Find("Standard");

		// Changes colour to green
		ringRenderer.material.SetColor("_Color", Color.green);
	
	}
}
