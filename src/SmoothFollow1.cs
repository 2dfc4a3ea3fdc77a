/*
 * Keeps the camera a set distance behind the way the target faces, and eases its yaw and height
 * toward the target's. It runs in LateUpdate, so the target has already moved this frame.
 */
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
		float wantedRotationAngle = this.target.eulerAngles.y;
		float wantedHeight = this.target.position.y + this.height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Damping times deltaTime gives the lerp fraction: rotationDamping 3 at 60 fps closes 5%
		// of the gap each frame, and LerpAngle goes the short way around 360.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, this.rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, this.heightDamping * Time.deltaTime);
		Quaternion rotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
		transform.position = this.target.position;
		transform.position -= rotation * Vector3.forward * this.distance;
		// The eased height is put in after the offset, so vertical lag does not depend on
		// horizontal placement.
		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
		transform.LookAt(this.target);
	}
}
