using UnityEngine;
public class SpineController : MonoBehaviour {
}
