/*
 * Serializable references for a timeline row's chef area: tinted background, icon and level.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


[Serializable]
public class TimeLineItemChefView
{
	public GameObject Go;
	public Image Background;
	public Image Chef;
	public Text Level;
}
