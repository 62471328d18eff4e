using UnityEngine;
public class UGUIScrollView : MonoBehaviour {
}
