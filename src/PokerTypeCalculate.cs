using System;
using System.Collections.Generic;

/// <summary>
/// Works out the player's hand from the dealt cards.
/// </summary>
public class PokerTypeCalculate : Singleton<PokerTypeCalculate>
{
    public void AddPokers(List<Poker> pokers)
    {
        throw new NotImplementedException("Login that resumes a table or the side game");
    }
}
