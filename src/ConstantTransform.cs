/*
 * Moves and spins its object every frame at per-second rates, each in its chosen space, so the
 * motion does not depend on frame rate.
 */
using UnityEngine;

/// <summary>
/// Constant rotation and translation.
/// </summary>
public class ConstantTransform : MonoBehaviour
{

#region Public members

	public Vector3 translation;
	public Space translationSpace;
	public Vector3 rotation;
	public Space rotationSpace;

#endregion

#region Private methods

	void Update()
	{
		// Translate:
		transform.Translate(translation * Time.deltaTime, translationSpace);

		// Rotate:
		transform.Rotate(rotation * Time.deltaTime, rotationSpace);
	}

#endregion

}
