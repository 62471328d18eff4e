/*
 * Serializable references for a timeline row's text area: description, user name and date.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


[Serializable]
public class TimeLineItemDescriptionView
{
	public GameObject Go;

	public Text Description;
	public Text UserName;
	public Text Date;
}
