/*
 * Draws a circle once at start by setting 361 LineRenderer points, one per degree, around the
 * origin.
 */
using UnityEngine;

public class CircleCreate : MonoBehaviour {
	
	LineRenderer line;
	public float radius = 2.0f;

    public Vector3 GetPosition(float  angle, float radius)
	{
		float x =  Mathf.Cos((angle*Mathf.Deg2Rad))*radius;
		float y=  Mathf.Sin((angle*Mathf.Deg2Rad))*radius;
		return new Vector3(x,y,0);
	}

    // Use this for initialization
    void Start () {
    
    line = GetComponent<LineRenderer>();
    // Point 360 lands on point 0, closing the ring.
    line.SetVertexCount (361);
	
    for(int i = 0; i < 361; i++)
    {
    	line.SetPosition(i, GetPosition(i, radius) );
    }
        
    }
	
	// Update is called once per frame
	void Update () {
	}
}
