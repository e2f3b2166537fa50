/*
 * Labels a coin-purchase screen once, at start, from the device's system language: Portuguese,
 * Spanish, or English for any other language. The title, six price labels and six button labels
 * are each set to fixed strings, and the price amounts are the same in every language.
 */
using UnityEngine;
using UnityEngine.UI;

public class TradutorBuy : MonoBehaviour
{
    /// <summary>
    /// All thirteen Text references must be assigned in the Inspector, or Start throws when it
    /// reaches the missing one.
    /// </summary>
    public Text titulo_buy;
    /// <summary>
    /// Price label N and button label comprar_buyN belong to the same purchase slot, N from 1 to 6.
    /// </summary>
    public Text txtprice_buy1;
    public Text txtprice_buy2;
    public Text txtprice_buy3;
    public Text txtprice_buy4;
    public Text txtprice_buy5;
    public Text txtprice_buy6;
    public Text comprar_buy1;
    public Text comprar_buy2;
    public Text comprar_buy3;
    public Text comprar_buy4;
    public Text comprar_buy5;
    public Text comprar_buy6;

    private void Start()
    {
        // Read only once, so a language change while running does not relabel the screen.
        SystemLanguage current_language = Application.systemLanguage;
        if (current_language == SystemLanguage.Portuguese)
        {
            titulo_buy.text = "OBTER MOEDAS";
            txtprice_buy1.text = "R$ 1,99";
            txtprice_buy2.text = "R$ 4,99";
            txtprice_buy3.text = "R$ 9,99";
            txtprice_buy4.text = "R$ 14,99";
            txtprice_buy5.text = "R$ 49,99";
            txtprice_buy6.text = "R$ 129,99";
            comprar_buy1.text = "COMPRAR";
            comprar_buy2.text = "COMPRAR";
            comprar_buy3.text = "COMPRAR";
            comprar_buy4.text = "COMPRAR";
            comprar_buy5.text = "COMPRAR";
            comprar_buy6.text = "COMPRAR";
        }
        else if (current_language == SystemLanguage.Spanish)
        {
            // Only the title differs from the Portuguese branch.
            titulo_buy.text = "OBTENER LAS MONEDAS";
            txtprice_buy1.text = "R$ 1,99";
            txtprice_buy2.text = "R$ 4,99";
            txtprice_buy3.text = "R$ 9,99";
            txtprice_buy4.text = "R$ 14,99";
            txtprice_buy5.text = "R$ 49,99";
            txtprice_buy6.text = "R$ 129,99";
            comprar_buy1.text = "COMPRAR";
            comprar_buy2.text = "COMPRAR";
            comprar_buy3.text = "COMPRAR";
            comprar_buy4.text = "COMPRAR";
            comprar_buy5.text = "COMPRAR";
            comprar_buy6.text = "COMPRAR";
        }
        else
        {
            // Fallback for every other language, including Unknown.
            titulo_buy.text = "GET COINS";
            txtprice_buy1.text = "U$ 1,99";
            txtprice_buy2.text = "U$ 4,99";
            txtprice_buy3.text = "U$ 9,99";
            txtprice_buy4.text = "U$ 14,99";
            txtprice_buy5.text = "U$ 49,99";
            txtprice_buy6.text = "U$ 129,99";
            comprar_buy1.text = "BUY";
            comprar_buy2.text = "BUY";
            comprar_buy3.text = "BUY";
            comprar_buy4.text = "BUY";
            comprar_buy5.text = "BUY";
            comprar_buy6.text = "BUY";
        }
    }

    /// <summary>
    /// Empty, so the labels never change after Start.
    /// </summary>
    private void Update()
    {
    }
}
