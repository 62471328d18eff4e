/*
 * Holds three public static flags that any code can read or change at run time, each starting as
 * true.
 */
using UnityEngine;

public class Defines 
{ 
	public static bool ChangeTutorialSeq = true;
	public static bool BuyPackageItem = true;
	public static bool RenewalScrollView = true;
}
