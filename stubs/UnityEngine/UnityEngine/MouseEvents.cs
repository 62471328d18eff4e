// Stands in for Unity's mouse messages to colliders, as a phone's touch gives them: OnMouseEnter when the pressed finger
// comes over a 2D collider (as the main camera sees it) and OnMouseDown when it goes down on one, sent to that object's
// behaviours; nothing moves the finger but a run (Input.mousePosition, Input.SetMouseButton).
namespace UnityEngine
{
	internal static class MouseEvents
	{
		static Collider2D s_Over;
		static Vector3 s_LastPosition;

		// Once a frame, before Update, while the button is held.
		internal static void Run()
		{
			bool down = Input.GetMouseButtonDown(0);
			// a phone's finger: nothing is under it once it is lifted
			if (!Input.GetMouseButton(0) && !down)
			{
				s_Over = null;
				return;
			}
			if (Input.mousePosition == s_LastPosition && !down && s_Over != null)
			{
				return;
			}
			s_LastPosition = Input.mousePosition;
			Camera camera = Camera.main;
			if (camera == null)
			{
				return;
			}
			Vector2 point = camera.ScreenToWorldPoint(Input.mousePosition);
			// of the colliders under the mouse, the one whose centre is nearest
			Collider2D hit = null;
			float nearest = float.MaxValue;
			foreach (Collider2D collider in Object.FindObjectsOfType<Collider2D>())
			{
				if (collider.enabled && collider.gameObject.activeInHierarchy && collider.OverlapPoint(point))
				{
					float distance = ((Vector2)collider.bounds.center - point).sqrMagnitude;
					if (distance < nearest)
					{
						nearest = distance;
						hit = collider;
					}
				}
			}
			if (hit != s_Over)
			{
				s_Over = hit;
				Send(hit, "OnMouseEnter");
			}
			if (down)
			{
				Send(hit, "OnMouseDown");
			}
		}

		static void Send(Collider2D collider, string message)
		{
			if (collider == null)
			{
				return;
			}
			foreach (MonoBehaviour behaviour in collider.GetComponents<MonoBehaviour>())
			{
				if (behaviour.isActiveAndEnabled)
				{
					PlayerLoop.SendTo(behaviour, message, null);
				}
			}
		}
	}
}
