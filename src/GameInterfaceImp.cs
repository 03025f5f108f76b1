/*
 * Credits reward coins to the saved total and shows a confirmation popup.
 */
using UnityEngine;


public class GameInterfaceImp : GameInterface
{
    public GameInterfaceImp()
    {
    }

    public override void AddCoins(int num)
    {
        GameLastingData.TotalCoin += num;
        UIManager.Instance.PopPanel.ShowMessage("Success Get Free Coin : " + num);
    }
}
