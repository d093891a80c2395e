using UnityEngine;

/// <summary>
/// Drags obj along world X with touch; only a touch that starts on obj selects it.
/// </summary>
public class TouchDrag : MonoBehaviour {

	
	// A target to drag
	public GameObject obj;
	
	private float radius=0.0f;
	
	private Transform oT;
	
	// Select object
	private bool selected=false;
	
	private SphereCollider controller;
	
	private bool isKinematic;
	
	public void Awake(){
		if(obj) 
			oT =obj.transform;
		else {
			TouchDrag t =(TouchDrag)GetComponent(typeof(TouchDrag));
			// Without obj there is nothing to drag, so the script switches itself off.
			t.enabled=false; 
		}
	}
	
	public	void Update () {
		
		
		
		if(obj) {
			Camera c = Camera.main;
			
			// Every active touch is handled, so any finger's end deselects obj.
			for(int i=0; i<iPhoneInput.touches.Length; i++ ) {
				// Construct a ray from the current touch coordinates
				Ray ray = Camera.main.ScreenPointToRay(iPhoneInput.touches[i].position);
				RaycastHit hit = new RaycastHit();
				
				if(iPhoneInput.touches[i].phase == iPhoneTouchPhase.Began) 
				{
					// Search up to 100 metres and mark the object as selected if it was hit
					if (Physics.Raycast (ray, out hit, 100) && hit.collider.gameObject == obj)
						selected =true;
					
				} else if(iPhoneInput.touches[i].phase == iPhoneTouchPhase.Moved) {
					
					// While scrolling, and if the object is selected...
					if(selected==true){
						
						// Calculate the point of the 3D space corresponding to where the touch is over the screen
						Vector3 v3 = c.transform.InverseTransformPoint(0,0,0);
						Vector3 v3d = c.ScreenToWorldPoint(new Vector3(iPhoneInput.touches[i].position.x, iPhoneInput.touches[i].position.y, v3.z));
						
						Vector3 pos = oT.position;
						// Only X follows the finger; Y and Z keep their values.
						pos.x = v3d.x;
						oT.position = pos;
						
					}
					
				} else if(iPhoneInput.touches[i].phase == iPhoneTouchPhase.Ended) {
					
					// And finally, when the user releases the screen, deselect the object
					selected=false;
					
					controller=(SphereCollider)GetComponent(typeof(SphereCollider));
					
					// Needs a SphereCollider on this object or the cast result is null and the
					// next line throws.
					controller.radius=0.5f;
					
					// ... And activate the objects rigid body
					obj.rigidbody.isKinematic = false;
					// Hands obj back to physics so it moves on its own after release.
					obj.rigidbody.WakeUp();
				}
			}
		}
		
	}
	
	
	 	
	}
