/*
 * Moves a thumb-pad knob by scaled touch deltas and turns its offset from the start position into
 * one of four walk flags on FPSRigidBodyWalker. Reset snaps the knob back. Start must run first,
 * since it sets the transform, home position and scale that UpdateControl uses.
 */
using UnityEngine;
using Holoville.HOTween;

public class ThumbPadController : MonoBehaviour {

	Transform tr;
	Vector3 initalposition;
	float x,y;
	Vector3 lastpos;
	float sensitivty;
	// Use this for initialization
	void Start () {
		tr=transform;
		initalposition=tr.position;
		// Scales pixels by screen height: at 768 pixels high this is 0.02, so a 10-pixel delta
		// moves the knob 0.2 units.
		sensitivty=15.36f/Screen.height;
	}
	
	public void UpdateControl(Vector3 currentpos){
		Vector3 newinput=currentpos*sensitivty;
		Vector3 direction=tr.position-initalposition;
		float distance=direction.magnitude;
		// The offset is measured before moving, so once it reaches 0.41 further calls change
		// nothing until Reset.
		if(distance<0.41f)
		{
			Vector3 tempnewpos=tr.position;
			tr.position=new Vector3(tempnewpos.x+newinput.x,tempnewpos.y+newinput.y,tempnewpos.z);
			lastpos=	currentpos;
			Vector3 directionnormalized = direction.normalized*distance/0.62f;
			
			// Angle from +x runs 0 to 180, and the sign of y picks forward or back. Up to 45 is
			// right and 135 or more is left. The centre sets nothing.
			float angle=Vector3.Angle(Vector3.right,directionnormalized);
			// Clearing all four first leaves at most one flag true.
			FPSRigidBodyWalker.moveforward 	=	false;
			FPSRigidBodyWalker.movebackward 	=	false;
			FPSRigidBodyWalker.moveleft 		=	false;
			FPSRigidBodyWalker.moveright 		=	false;
			if(directionnormalized.y>=0){
				if(distance>0 && angle<=45){
					FPSRigidBodyWalker.moveright 	=	true;
				}else if(angle>45 && angle<135){
					FPSRigidBodyWalker.moveforward =	true;
				}else if (angle>=135 && angle<=180 ){
					FPSRigidBodyWalker.moveleft 		=	true;
				}
			}else if(directionnormalized.y<0){
				if(angle>0 && angle<=45){
					FPSRigidBodyWalker.moveright 	=	true;
				}else if(angle>45 && angle<135){
					FPSRigidBodyWalker.movebackward =	true;
				}else if (angle>=135 && angle<=180){
					FPSRigidBodyWalker.moveleft 		=	true;
				}
			}else if(angle==0){
				FPSRigidBodyWalker.moveforward 	=	false;
				FPSRigidBodyWalker.movebackward 	=	false;
				FPSRigidBodyWalker.moveleft 		=	false;
				FPSRigidBodyWalker.moveright 		=	false;
			}
		}
	}
	
	public void Reset(){

		// Before Start runs, tr is null and Reset does nothing.
		if(tr!=null){
			tr.position=initalposition;
			x=0;y=0;
		}
	}
}
