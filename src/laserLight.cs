/*
 * Draws a laser line from this object toward whatever the mouse points at, but only while the left
 * button is held and a ray from the cursor hits something within range.
 */
using UnityEngine;

[RequireComponent(typeof(LineRenderer))]
public class laserLight: MonoBehaviour {
	
	
	
	public Vector2 mouse;
	
	public RaycastHit hit;
	
	public float  range = 100.0f;
	
	public LineRenderer line;
	
	public Material lineMaterial;
	public Ray ray;
	
	
	
		public void Start () {
		
		line = (LineRenderer)GetComponent(typeof(LineRenderer));
		line.SetVertexCount(2);
	line.renderer.material = lineMaterial;
		// The line tapers from 0.1 at its start to 0.25 at its end.
		line.SetWidth(0.1f,0.25f);
	
	}
	
	// Update is called once per frame
	
		public void Update () {
		
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// The first else below belongs to the mouse check and the second to this raycast, so a
		// miss by either one hides the line.
		if(Physics.Raycast(ray.origin,ray.direction,out hit,range))
			
			
			
			
			if(Input.GetMouseButton(0))
			{
		
			line.enabled=true;
			
			line.SetPosition(0,transform.position);
			
			// Ends one unit off the surface along its normal, not on the hit point itself.
			line.SetPosition(1,hit.point+hit.normal);
		}
			else  line.enabled=false;
		else  line.enabled=false;
		
	}
}
