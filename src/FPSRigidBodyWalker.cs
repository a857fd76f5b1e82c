/*
 * Holds four static walking flags, shared by all code, which Example reads after each frame.
 */
using UnityEngine;

public class FPSRigidBodyWalker : MonoBehaviour {

	public static bool moveforward, movebackward, moveleft, moveright;
}
