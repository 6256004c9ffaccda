/*
 * Keeps at most one instance of an item prefab as a child of this transform for a given equipment
 * slot. Attach acts only when the prefab changes. It destroys the old instance, then spawns the
 * new one at the local origin. Passing null clears the point.
 */
using UnityEngine;

/// <summary>
/// Attachment point to attach new item prefabs via GetComponentsInChildren.
/// NOTE: This is just an example script. Different games will want to have different rules.
/// For example:
/// - Should the attachment points be in predefined places for each slot, or should they be determined at run-time?
/// - How are children to be removed in order to attach new children? Delete or disable? What about an animation to hide them? Put in a queue to remove later?
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	/// <summary>
	/// Item slot type is used to figure out the attachment point
	/// </summary>


	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Attach the specified prefab.
	/// </summary>

	public GameObject Attach (GameObject prefab)
	{
		// Passing the same prefab again returns the existing child without creating a new one.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			// Unity's Destroy takes effect at the end of the frame, so the old child stays
			// briefly.
			if (mChild != null) Destroy(mChild);

			if (mPrefab != null)
			{
				Transform t = transform;

				mChild = Object.Instantiate(mPrefab, t.position, t.rotation) as GameObject;
				Transform ct = mChild.transform;
				// Reparenting keeps the world transform, so the local values below are reset to
				// place the child on the point at unit scale.
				ct.parent = t;
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
