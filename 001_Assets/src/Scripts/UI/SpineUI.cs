using UnityEngine;
public class SpineUI : MonoBehaviour {
}
