/*
 * Serializable pair of the empty-state balloon's root object and message text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


[Serializable]
public class EmptyBalloonView
{
	public GameObject Go;
	public Text Message;
}
