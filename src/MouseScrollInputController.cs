using UnityEngine;
#pragma warning disable 618,649

public class MouseScrollInputController : MonoBehaviour {

	public ThumbPadController thumbpadcontroller;
	private Camera uicamera;
	float mouseX;
	float mouseY;
	bool istouchpadtouch;
	
	// Use this for initialization
	void Start () {
		uicamera =	GameObject.FindGameObjectWithTag("UICamera").GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {
		// Cleared every frame, so only a touch landing on the pad this frame keeps the knob
		// off-centre.
		istouchpadtouch =false;
		int totaltouches=Input.touchCount;
		if(totaltouches>0)
		{
			for(int i=0;i<totaltouches;i++)
			{
				Touch touch=Input.GetTouch(i);

				Ray ray = uicamera.ScreenPointToRay(touch.position);
				RaycastHit hit;
				// Only colliders on layer 20 within 100 units of the UI camera count.
				int layerMask = 1 << 20;
				if (Physics.Raycast (ray, out hit,100f,layerMask)) {
					if(hit.collider.tag=="Thumbpad")
					{
						istouchpadtouch=true;
						mouseX=0;mouseY=0;
						thumbpadcontroller.UpdateControl(touch.deltaPosition*0.5f);
					}
					else{
						mouseX=touch.deltaPosition.x;
						mouseY=touch.deltaPosition.y;
					}
				}
				
			}
			
		}else{
			FPSRigidBodyWalker.moveforward =	false;
			FPSRigidBodyWalker.movebackward =	false;
			FPSRigidBodyWalker.moveleft		=	false;
			FPSRigidBodyWalker.moveright	=	false;
			mouseX=0;
			mouseY=0;
			thumbpadcontroller.Reset();
		}
		
		// A frame with no pad touch stops walking and returns the knob to its start, even while
		// other fingers are down.
		if(!istouchpadtouch){
			FPSRigidBodyWalker.moveforward =	false;
			FPSRigidBodyWalker.movebackward =	false;
			FPSRigidBodyWalker.moveleft		=	false;
			FPSRigidBodyWalker.moveright	=	false;
			thumbpadcontroller.Reset();
		}
	}
}
