using UnityEngine;

/// <summary>
/// Base for content objects. Awake only forwards to the base class.
/// </summary>
public class BaseContent : BaseUIObject 
{

	// Use this for initialization
	public override void Awake() 
	{
		base.Awake();
	}
	
}
