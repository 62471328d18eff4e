using UnityEngine;
public class UGUIScrollList : MonoBehaviour {
}
