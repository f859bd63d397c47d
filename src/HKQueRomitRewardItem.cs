/*
 * Holds one reward's coin, experience and item list.
 */
using System.Collections.Generic;

public class HKQueRomitRewardItem {
    public int Coin;
    public int Exp;
    public List<HKItemDataL> Items = new List<HKItemDataL>();
}
