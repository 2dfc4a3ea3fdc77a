using UnityEngine;

public class SmoothFollow1 : MonoBehaviour
{
	public Transform target;

	public float distance = 10f;

	public float height = 5f;

	public float heightDamping = 2f;

	public float rotationDamping = 3f;

	[AddComponentMenu("Camera-Control/Smooth Follow")]
	private void LateUpdate()
	{
		if (!this.target)
		{
			return;
		}
		float y = this.target.eulerAngles.y;
		float num = this.target.position.y + this.height;
		float num2 = base.transform.eulerAngles.y;
		float num3 = base.transform.position.y;
		// Damping times deltaTime is the fraction moved per frame, e.g. 3 at 60 fps moves 5%
		// toward the target yaw.
		num2 = Mathf.LerpAngle(num2, y, this.rotationDamping * Time.deltaTime);
		num3 = Mathf.Lerp(num3, num, this.heightDamping * Time.deltaTime);
		Quaternion rotation = Quaternion.Euler(0f, num2, 0f);
		// Start at the target, step back by distance along the damped yaw, then put in the damped
		// height.
		base.transform.position = this.target.position;
		base.transform.position -= rotation * Vector3.forward * this.distance;
		base.transform.position = new Vector3(base.transform.position.x, num3, base.transform.position.z);
		base.transform.LookAt(this.target);
	}
}
