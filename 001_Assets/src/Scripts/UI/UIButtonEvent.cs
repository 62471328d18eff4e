using UnityEngine;
public class UIButtonEvent : MonoBehaviour {
}
