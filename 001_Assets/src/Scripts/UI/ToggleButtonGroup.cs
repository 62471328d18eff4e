using UnityEngine;
public class ToggleButtonGroup : MonoBehaviour {
}
