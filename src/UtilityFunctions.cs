/*
 * Static math and rotation helpers: a per-axis signed angle difference, a linear range remap, and
 * two turn-toward-target steps that ease a Transform's rotation with Slerp each time they are
 * called.
 */
using UnityEngine;

public class UtilityFunctions : MonoBehaviour {

	public static Vector3 eulerAnglesBetween(Quaternion from, Quaternion to)
	{
        // Unity reports eulerAngles in 0 to 360, so the raw difference lies in (-360, 360); one
        // wrap per axis brings it into [-180, 180], e.g. from 350 to 10 gives -340 + 360 = 20.
        Vector3 result = to.eulerAngles - from.eulerAngles;
		
		if (result.x > 180)
		{
			result.x -= 360;
		}
		else if (result.x < -180)
		{
			result.x += 360;
		}
		
		if (result.y > 180)
		{
			result.y -= 360;
		}
		else if (result.y < -180)
		{
			result.y += 360;
		}
		
		if (result.z > 180)
		{
			result.z -= 360;
		}
		else if (result.z < -180)
		{
			result.z += 360;
		}
		
		return result;
	}
	
	public static float scale(float OldMin, float OldMax, float NewMin, float NewMax, float OldValue)
	{
		float OldRange = (OldMax - OldMin);   
		float NewRange = (NewMax - NewMin);   
		// Linear remap without clamping, e.g. scale(0, 10, 0, 100, 2.5) = 25; when OldMin equals
		// OldMax the float division gives infinity or NaN instead of throwing.
		float NewValue = (((OldValue - OldMin) * NewRange) / OldRange) + NewMin;
		return (NewValue);
	}
	
	public static void lookAtTarget(Transform obj, Transform target, float rotateSpeed) {
		var rotate = Quaternion.LookRotation(target.position - obj.position);
		rotate = Quaternion.Euler(rotate.eulerAngles.x, rotate.eulerAngles.y, 0);
		obj.rotation = Quaternion.Slerp(obj.rotation,rotate, Time.deltaTime * rotateSpeed);
	}
	
	public static void lookAtTargetHorizontal(Transform obj, Transform target, float rotateSpeed) {
		var rotate = Quaternion.LookRotation(target.position - obj.position);
		rotate = Quaternion.Euler(0, rotate.eulerAngles.y, 0);
		obj.rotation = Quaternion.Slerp(obj.rotation,rotate, Time.deltaTime * rotateSpeed);
	}
	
}
