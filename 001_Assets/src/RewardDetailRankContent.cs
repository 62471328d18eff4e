using UnityEngine;

/// <summary>
/// Start and Update are empty, so the component adds no behavior of its own.
/// </summary>
public class RewardDetailRankContent : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
