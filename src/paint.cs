using System;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Base stroke: every virtual is a no-op, and the colour starts black.
/// </summary>
class DShape {
	protected Color col = Color.black;

	public virtual void handleTouch(Touch2 t) {}
	public virtual void paint() {}
	public virtual void addPivot(Vector3 p) {}
	
	public virtual void setColor(Color c) {
		col = c;
	}
}

class Linea : DShape {
	List<Vector3> points = new List<Vector3>();
	float lineWidth = 0.015f;

	public Linea(float width) {
		lineWidth = width;
	}
	
	public Linea() {	
	}

	/// <summary>
	/// Points within 0.01 of the last one are dropped, so every segment keeps a usable
	/// perpendicular.
	/// </summary>
	public override void addPivot(Vector3 p) {
		if (points.Count > 0) {
			Vector3 last = points[points.Count - 1];
			if (Vector3.Distance(p, last) > 0.01f) {
				points.Add(p);
			}
		} else {
			points.Add(p);
		}
	}
	
	public override void handleTouch(Touch2 t) {
		addPivot(t.position);
	}
	
	/// <summary>
	/// Needs two or more points. Emits vertices only; the caller must already be inside
	/// GL.Begin(QUADS).
	/// </summary>
	public override void paint() {           
		if (points.Count > 1) {
			GL.Color(col);

			Vector3 pivot = points[0];
			Vector3 pA = pivot;
			Vector3 pB = pivot;
	
			for (int i = 1; i < points.Count; i++) {                
				Vector3 p = points[i];
				
				Vector3 segment = p - pivot;
				// Perpendicular to the segment in the XY plane.
				Vector3 ne = new Vector3(-segment.y, segment.x, 0);
				ne.Normalize();

				// Half the width on each side; 0.015 gives 0.0075.
				float width = lineWidth/2;
				// Only the first segment builds its start edge; later ones reuse the previous end
				// edge, so quads join without gaps.
				if (i == 1) {
					pA = pivot + ne * width;
					pB = pivot - ne * width;
				}
				
				Vector3 pp1 = p + ne * width;
				Vector3 pp2 = p - ne * width;
				
				// Vertices run around the quad; u goes from 0 at the start edge to 1 at the end
				// edge.
				GL.TexCoord(new Vector3(0, 1, 0));
				GL.Vertex3(pA.x, pA.y, pA.z);            
				GL.TexCoord(new Vector3(0, 0, 0));
				GL.Vertex3(pB.x, pB.y, pB.z);             
				GL.TexCoord(new Vector3(1, 0, 0));
				GL.Vertex3(pp2.x, pp2.y, pp2.z);           
				GL.TexCoord(new Vector3(1, 1, 0));
				GL.Vertex3(pp1.x, pp1.y, pp1.z);
				
				pivot = p;
				pA = pp1;
				pB = pp2;
			}
		}
	}
}

/// <summary>
/// One stroke per finger, all drawn after the camera renders.
/// </summary>
public class dibujo : MonoBehaviour {
	private const float accelerometerUpdateInterval = (1.0f / 60.0f);
	private const float lowPassKernelWidthInSeconds = 1.0f;

	public Material m;
	public bool randomize_colors;

	public GameObject wall_left;
	public GameObject wall_right;
	public GameObject wall_bottom;
	public GameObject wall_top;
	public GameObject wall_back;
	public GameObject wall_front;
	
	public GameObject marker;
	
	/// <summary>
	/// dict holds only strokes still being drawn; shapes keeps every stroke in draw order.
	/// </summary>
	Dictionary<int, DShape> dict = new Dictionary<int, DShape>();
	List<DShape> shapes = new List<DShape>();
	
	public float lineWidth = 0.015f;
	public Color current_color = Color.blue;
	public bool show = true;
	
	float shakeDetectionThreshold = 4.0f;
	/// <summary>
	/// Same 1/60 factor as ShakeReload, but a lower threshold of 4 and no load-time guard.
	/// </summary>
	float lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds; 
	Vector3 lowPassValue = new Vector3();
	
	Vector3 acceleration = new Vector3();
	Vector3 deltaAcceleration = new Vector3();
	
	/// <summary>
	/// Each wall goes where a ray through the matching viewport edge meets CLib.getFrontPlane; the
	/// back wall sits 30 units straight ahead.
	/// </summary>
	private void initWalls() {
		int mindist = 10;
		int maxdist = 30;
		
		camera.backgroundColor = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value);
		
		Plane plane = CLib.getFrontPlane(camera.transform, mindist);
		float enter = 0;
		Ray r = camera.ViewportPointToRay(new Vector3(0, 0.5f, 0));
		if (plane.Raycast(r, out enter)) {
			CLib.positionGameObject(wall_left, r.GetPoint(enter), 6, 1);
		}
		
		r = camera.ViewportPointToRay(new Vector3(1, 0.5f, 0));
		if (plane.Raycast(r, out enter)) {
			CLib.positionGameObject(wall_right, r.GetPoint(enter), 4, 1);
		}
		
		r = camera.ViewportPointToRay(new Vector3(0.5f, 1, 0));
		if (plane.Raycast(r, out enter)) {
			CLib.positionGameObject(wall_top, r.GetPoint(enter), 8, 1);
		}
		
		r = camera.ViewportPointToRay(new Vector3(0.5f, 0, 0));
		if (plane.Raycast(r, out enter)) {
			CLib.positionGameObject(wall_bottom, r.GetPoint(enter), 2, 1);
		}
		
		r = camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
		if (plane.Raycast(r, out enter)) {
			CLib.positionGameObject(wall_front, r.GetPoint(enter), 5, 3);
		}
		
		
		CLib.positionGameObject(wall_back, camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0)).GetPoint(maxdist), 5, 1);
	} 

	void Start () {
		Input.multiTouchEnabled = true;
						
		Screen.autorotateToLandscapeLeft = false;
		Screen.autorotateToLandscapeRight = false;
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		if (marker) {
			initWalls();
		}
	}

	void OnPostRender() {
		if (show) {
			GL.PushMatrix();                      
			m.SetPass(0);
			// LoadOrtho maps 0..1 to the screen, matching the viewport points the strokes store.
			GL.LoadOrtho();
			// All shapes share one QUADS batch.
			GL.Begin(GL.QUADS);                
			
			for (int i = 0; i < shapes.Count; i++) {
				shapes[i].paint();
			}
			
			GL.End();                           
			GL.PopMatrix();
		}
	}
	
	
	void Update() {
		Touch2[] touches = StaticInput.touches;
			
		for (int i = 0; i < touches.Length; i++) {
			Touch2 t = touches[i];
			
			if (t.phase == TouchPhase.Began) {
				DShape cur = new Linea(lineWidth);
				Vector3 r = UnityEngine.Random.onUnitSphere;
				if (randomize_colors) {
					cur.setColor(new Color(r.x, r.y, r.z));
				} else {
					cur.setColor(current_color);
				}
				// Add expects no open stroke for this finger; Ended and Canceled remove it.
				dict.Add(t.fingerId, cur);
				shapes.Add(cur);
			}
			
			// Began adds the first point and Ended the last before the entry is dropped.
			if ((t.phase == TouchPhase.Moved || t.phase == TouchPhase.Began || t.phase == TouchPhase.Ended) && dict.ContainsKey(t.fingerId)) {
				DShape cur = dict[t.fingerId];
				Vector3 point = camera.ScreenToViewportPoint(t.position);
				cur.addPivot(point);
			}
			
			if (t.phase == TouchPhase.Canceled || t.phase == TouchPhase.Ended) {
				dict.Remove(t.fingerId);
			}
		}
		
		if (Input.acceleration != Vector3.zero) {
			// Uses the reading saved by the previous frame's testShake; the axes are swapped for
			// landscape-left and scaled to 3 × 9.81 = 29.43.
			Physics.gravity = new Vector3(-acceleration.y, acceleration.x, -acceleration.z).normalized * 9.81f * 3.0f;
		}
		
		
		// Escape removes the most recent stroke.
		if (Input.GetKeyDown(KeyCode.Escape) && shapes.Count > 0) {
			shapes.RemoveAt(shapes.Count - 1);
		}
		
		testShake();
	}
	
	private void testShake() {
		acceleration = Input.acceleration;
		
        lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
        deltaAcceleration = acceleration - lowPassValue;
 
        if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold) {
			Application.LoadLevel(Application.loadedLevel);
        }
	}
}
