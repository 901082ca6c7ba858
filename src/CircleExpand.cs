using UnityEngine;

public class CircleExpand : MonoBehaviour {

	public Color color;

	// Use this for initialization
	void Awake () {
		var mesh = GetComponent<MeshFilter>().mesh; 
		var colors = new Color[mesh.vertexCount]; 
		
		// Tints every vertex with one color, also on a mesh with no vertex colors yet.
		for ( var i = 0; i < colors.Length; i++ ) 
		    colors[i] = color; 
		
		mesh.colors = colors;
	}
}
