using UnityEngine;

// Draws 2D shapes in screen pixels through GL, between Begin and End.
public class UtilDraw2D {
	private float lineWidth;
	private float lineDot;

	public void Begin() {
		GL.PushMatrix();
		GL.LoadPixelMatrix();
	}

	public void End() {
		GL.PopMatrix();
	}

	public void SetLineWidth(float width) {
		lineWidth = width;
	}

	public void SetLineDot(float dot) {
		lineDot = dot;
	}

	// A fan of 36 triangles around the center.
	public void DrawCircleFill(Vector3 center, float radius, Color color) {
		GL.Begin(GL.TRIANGLES);
		GL.Color(color);
		for (int i = 0; i < 36; i++) {
			GL.Vertex3(center.x, center.y, center.z);
			GL.Vertex3(center.x + radius*Mathf.Cos((10*i)*Mathf.Deg2Rad), center.y + radius*Mathf.Sin((10*i)*Mathf.Deg2Rad), center.z);
			GL.Vertex3(center.x + radius*Mathf.Cos((10*i+10)*Mathf.Deg2Rad), center.y + radius*Mathf.Sin((10*i+10)*Mathf.Deg2Rad), center.z);
		}
		GL.End();
	}
}
