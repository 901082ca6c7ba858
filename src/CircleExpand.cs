using UnityEngine;

public class CircleExpand : MonoBehaviour {

	public Color color;

	// Use this for initialization
	void Awake () {
		var mesh = GetComponent<MeshFilter>().mesh; 
		var colors = mesh.colors; 
		
		// Tints every vertex with one color; a mesh with no vertex colors gets an empty array
		// back.
		for ( var i = 0; i < mesh.colors.Length; i++ ) 
		    colors[i] = color; 
		
		mesh.colors = colors;
	}
}
