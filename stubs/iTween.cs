// Replaces iTween, outside code that can't be had here; written from its callers, MoveTo alone.
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from;
	Vector3 to;
	float duration;
	float elapsed;

	// Moves the object to the position over time scaled seconds; a later MoveTo on the same object
	// replaces the running one.
	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.duration = time;
		tween.elapsed = 0;
		tween.enabled = true;
	}

	// Stands still while the time scale is 0, and ends exactly on the position.
	void Update()
	{
		elapsed += Time.deltaTime;
		float part = elapsed >= duration - 0.0001f ? 1 : elapsed / duration;
		transform.position = new Vector3(from.x + (to.x - from.x) * part, from.y + (to.y - from.y) * part, from.z + (to.z - from.z) * part);
		if (part == 1) enabled = false;
	}
}
