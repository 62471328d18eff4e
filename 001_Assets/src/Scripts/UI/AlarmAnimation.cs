using UnityEngine;
public class AlarmAnimation : MonoBehaviour {
}
