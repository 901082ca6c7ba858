/*
 * Moves a vertical line, 3 units tall, leftward from x = CirclesPos by
 * TargetCreateScript._lineMoveVal each frame, and destroys its object once it passes x = -15.
 */
using UnityEngine;

public class LineMove : MonoBehaviour {

	private LineRenderer _lineRenderer;
	private float _linePos;

    void Start()
    {
        _lineRenderer = GetComponent<LineRenderer>();
        _linePos = -1 * TargetCreateScript.CirclesPos;
    }
    
    void Update()
    {
        _lineRenderer.SetPosition(0, new Vector3(-1*_linePos, -1.5f, 0) );
        _lineRenderer.SetPosition(1, new Vector3(-1*_linePos,+1.5f, 0) );
        _linePos += TargetCreateScript._lineMoveVal;
        
        if(_linePos > 15.0f)
        {
            Destroy( gameObject );
        }
    }
}
