using UnityEngine;
public class SpineObject : MonoBehaviour {
}
