/*
 * Every frame, reads the saved win and bet totals from PlayerPrefs and shows them, plus winnings
 * as a rounded percentage of bets, in UI text fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class Estatisticas : MonoBehaviour
{
    public Text txtganho, txtaposta, txtpercentual, txtnivel;
    float totalGanho, totalAposta, percentual;

    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        totalGanho = PlayerPrefs.GetFloat("totalGanho", 10);
        totalAposta = PlayerPrefs.GetFloat("totalAposta", 1000);

        // With the defaults, 10 / 1000 * 100 gives 1, which is shown as 1%.
        percentual = (totalGanho / totalAposta) * 100;

        txtganho.text = totalGanho.ToString("0.00");
        txtaposta.text = totalAposta.ToString("0.00");
        txtpercentual.text = Mathf.Round(percentual).ToString() + "%";
    }
}
