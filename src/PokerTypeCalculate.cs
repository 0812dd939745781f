using System.Collections.Generic;

/// <summary>
/// The cards the player's hand is worked out from: the hole cards, then the board's.
/// </summary>
public class PokerTypeCalculate : Singleton<PokerTypeCalculate>
{
    public List<Poker> pokers = new List<Poker>();

    public void AddPokers(List<Poker> pokers)
    {
        this.pokers.AddRange(pokers);
    }
}
