/*
 * Plain data record pairing a rarity star value with an experience gain.
 */
using UnityEngine;

public class RecipeGainExpInfo
{
    public uint RareStar;
    public uint GainExp;
}
