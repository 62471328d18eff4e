using UnityEngine;
public class UIButton : MonoBehaviour {
}
