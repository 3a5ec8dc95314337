// Stand-ins for the tk2d plugin's tk2dTextMesh (a text on screen) and tk2dUIItem (a button: when a
// tap on it is released, it sends its method name to its target object, passing itself where the
// method takes an item), and for iTween.MoveTo (moves an object to a world position over the time
// given, linearly).
// Small working replacements written for this project from the game's calls.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

public class tk2dUIItem : MonoBehaviour
{
	public GameObject sendMessageTarget;
	public string SendMessageOnClickMethodName;

	void OnMouseUpAsButton()
	{
		if (sendMessageTarget != null && !string.IsNullOrEmpty(SendMessageOnClickMethodName))
			sendMessageTarget.SendMessage(SendMessageOnClickMethodName, this);
	}
}

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float duration, elapsed;

	/// <summary>A new tween on the object replaces the one running, starting from where it is.</summary>
	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.duration = time;
		tween.elapsed = 0f;
		tween.enabled = true;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Mathf.Clamp(elapsed / duration, 0f, 1f);
		transform.position = from + (to - from) * t;
		if (t >= 1f) enabled = false;
	}
}
