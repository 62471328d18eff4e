/*
 * Scroll rect subclass that adds nothing and keeps every BaseScrollRect behaviour.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RewardDetailRankScrollRect : BaseScrollRect
{
}
