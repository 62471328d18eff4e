/*
 * RecipeSynthesisData holds one synthesis recipe as plain data: ID, cost, a list of ingredient
 * units, four outcome rates, three bonus rates, and one ElementUnit for each outcome.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RecipeSynthesisData
{
    public class ElementUnit
    {
        public int Type;
        public UInt32 Name;
        public int Count;
    }

    public UInt32 Id;
    public int Delegate;
    public int MoneyType;
    public int Price;
    public List<ElementUnit> ElementUnits;
    public float JackpotRate;
    public float SuccessRate;
    public float EventRate;
    public float FailRate;
    public float JackpotBonusRate;
    public float SuccessBonusRate;
    public float EventBonusRate;

    public ElementUnit JackpotUnit;
    public ElementUnit SuccessUnit;
    public ElementUnit FailUnit;
    public ElementUnit EventUnit;
}
