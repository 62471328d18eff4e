using UnityEngine;
public class UGUIProgressBar : MonoBehaviour {
}
