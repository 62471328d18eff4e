/*
 * Picks one item at random with probability proportional to its Rate.
 */
using System;
using System.Collections.Generic;

public class RateCalculator
{
    public RateCalculator(List<IRate> list)
    {
        this.m_Random = new Random();
        this.m_List = list;
    }

    public object Get()
    {
        int sum = 0;

        foreach (IRate rate in this.m_List)
        {
            sum += rate.Rate;
        }


        // Walks the cumulative weights: for rates 10, 30 and 60 and a draw of 35, it subtracts 10
        // to get 25, and 25 < 30 picks the second item; an empty list or all-zero rates return
        // null.
        int randomValue = this.m_Random.Next(sum);
        foreach (IRate rate in this.m_List)
        {
            if (randomValue < rate.Rate)
            {
                return rate;
            }
            randomValue -= rate.Rate;
        }
        return null;
    }

    private Random m_Random;
    private List<IRate> m_List;
}
