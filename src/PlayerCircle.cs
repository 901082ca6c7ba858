/*
 * Draws the player's circle once at start as 361 LineRenderer points, centred at x = -playerPos
 * and z = -1.
 */
using UnityEngine;

public class PlayerCircle : MonoBehaviour {
	
	LineRenderer line;
	public float radius = 1.0f;
	/// <summary>
	/// Static so LineMoveScript can add it to CirclesPos to get the target distance for a hit.
	/// </summary>
	public static float playerPos = 2;

    public Vector3 GetPosition(float  angle, float radius)
	{
		float x =  Mathf.Cos((angle*Mathf.Deg2Rad))*radius;
		float y=  Mathf.Sin((angle*Mathf.Deg2Rad))*radius;
		
		return new Vector3(x-playerPos,y,-1);
	}

    // Use this for initialization
    void Start () {
	    
    line = GetComponent<LineRenderer>();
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
