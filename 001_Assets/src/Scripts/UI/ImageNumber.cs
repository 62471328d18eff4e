using UnityEngine;
public class ImageNumber : MonoBehaviour {
}
