/*
 * Keeps a player's coin balance and runs the coin-purchase flow: an offer panel, an in-app
 * purchase, then a result dialog. Awake picks the display strings by system language and
 * subscribes to the purchase manager's success and fail events. Those handlers credit coins, fill
 * the dialog text, and slide the offer panel out and the dialog in. Both panels share one fading
 * canvas. Update watches the "buy" PlayerPrefs flag to open the offer panel, and closing the panel
 * resets that flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class GetCreditsPopup : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key for the running coin balance, read and written only by IncrementaCredito.
    /// </summary>
    private const string PF_CREDITS = "creditos";
    /// <summary>
    /// Coins granted by the last successful purchase; it stays 0 for an unknown product id.
    /// </summary>
    private float valuePurchased;

    public Text txtMoedas;
    public GameObject pgtScreen;
    public GameObject ObterCreditos;
    public Text titulo;
    public Text texto;
    public Text moedas;
    public Text descritivo;
    public GameObject fadeCanvas;
    /// <summary>
    /// Guards the offer panel against reopening while it or the dialog is up; ShowObterCreditos,
    /// ShowDialog, HideDialog and ExitObterCreditos set or clear it.
    /// </summary>
    bool popupShow;

    string TEXT_PARABENS = "PARABÉNS";
    string TEXT_MOEDAS = "MOEDAS";
    string TEXT_GANHOU = "VOCÊ GANHOU UM BÔNUS INICIAL PARA JOGAR";
    string TEXT_COLETOU = "VOCÊ COLETOU SEU PRESENTE";
    string TEXT_COMPROU = "VOCÊ COMPROU";
    string TEXT_SEM_CONEXAO = "SEM CONEXÃO";
    string TEXT_VERIFIQUE_CONEXAO = "VERIFIQUE SUA CONEXÃO OU TENTE NOVAMENTE MAIS TARDE!";
    string TEXT_TRANSACAO_CANCELADA = "TRANSAÇÃO CANCELADA";
    string TEXT_TRANSACAO_CANCELADA_DESC = "AS OFERTAS SÃO ATUALIZADAS DIARIAMENTE. FIQUE LIGADO!!!";

    PurchaseManager purchaseManager = new PurchaseManager();

    void Awake()
    {
        // English and the default branch set identical strings, so any unlisted language gets
        // English.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:

                TEXT_PARABENS = "CONGRATULATIONS";
                TEXT_MOEDAS = "COINS";
                TEXT_GANHOU = "YOU GOT AN INITIAL BONUS TO PLAY";
                TEXT_COLETOU = "YOU COLLECTED YOUR GIFT";
                TEXT_COMPROU = "YOU BUY";
                TEXT_SEM_CONEXAO = "NO CONNECTION";
                TEXT_VERIFIQUE_CONEXAO = "NO CONNECTION CHECK YOUR CONNECTION OR TRY AGAIN LATER!";
                TEXT_TRANSACAO_CANCELADA = "TRANSACTION CANCELED";
                TEXT_TRANSACAO_CANCELADA_DESC = "THE OFFERS ARE UPDATED DAILY. STAY TUNED!!!";

                break;
            case SystemLanguage.Portuguese:

                TEXT_PARABENS = "PARABÉNS";
                TEXT_MOEDAS = "MOEDAS";
                TEXT_GANHOU = "VOCÊ GANHOU UM BÔNUS INICIAL PARA JOGAR";
                TEXT_COLETOU = "VOCÊ COLETOU SEU PRESENTE";
                TEXT_COMPROU = "VOCÊ COMPROU";
                TEXT_SEM_CONEXAO = "SEM CONEXÃO";
                TEXT_VERIFIQUE_CONEXAO = "VERIFIQUE SUA CONEXÃO OU TENTE NOVAMENTE MAIS TARDE!";
                TEXT_TRANSACAO_CANCELADA = "TRANSAÇÃO CANCELADA";
                TEXT_TRANSACAO_CANCELADA_DESC = "AS OFERTAS SÃO ATUALIZADAS DIARIAMENTE. FIQUE LIGADO!!!";

                break;
            case SystemLanguage.Spanish:

                TEXT_PARABENS = "FELICITACIONES";
                TEXT_MOEDAS = "MONEDAS";
                TEXT_GANHOU = "USTED GANADO UN BONUS INICIAL PARA JUGAR";
                TEXT_COLETOU = "USTED COLECTA SU PRESENTE";
                TEXT_COMPROU = "TU COMPRASTE";
                TEXT_SEM_CONEXAO = "SIN CONEXIÓN";
                TEXT_VERIFIQUE_CONEXAO = "¡SIN CONEXIÓN VERIFIQUE SU CONEXIÓN O TENTE NUEVAMENTE MÁS TARDE!";
                TEXT_TRANSACAO_CANCELADA = "TRANSACCIÓN CANCELADA";
                TEXT_TRANSACAO_CANCELADA_DESC = "LAS OFERTAS SE ACTUALIZADAS DIARIAMENTE. ¡¡¡QUEDATE ATENTO!!!";

                break;
            default:

                TEXT_PARABENS = "CONGRATULATIONS";
                TEXT_MOEDAS = "COINS";
                TEXT_GANHOU = "YOU GOT AN INITIAL BONUS TO PLAY";
                TEXT_COLETOU = "YOU COLLECTED YOUR GIFT";
                TEXT_COMPROU = "YOU BUY";
                TEXT_SEM_CONEXAO = "NO CONNECTION";
                TEXT_VERIFIQUE_CONEXAO = "NO CONNECTION CHECK YOUR CONNECTION OR TRY AGAIN LATER!";
                TEXT_TRANSACAO_CANCELADA = "TRANSACTION CANCELED";
                TEXT_TRANSACAO_CANCELADA_DESC = "THE OFFERS ARE UPDATED DAILY. STAY TUNED!!!";

                break;
        }

        // Subscribes only when Instance converts to true; otherwise purchase results never reach
        // this popup.
        if (purchaseManager.Instance)
        {
            purchaseManager.Instance.OnPurchaseSuccess += PurchaseManager_OnPurchaseSuccess;
            purchaseManager.Instance.OnPurchaseFail += PurchaseManager_OnPurchaseFail;
        }
    }

    void OnDestroy()
    {   
        Debug.Log("RODOU ON DESTROU POUP");
        // Unsubscribes the same two handlers so the manager's events stop reaching this destroyed
        // component.
        if (purchaseManager.Instance)
        {
            purchaseManager.Instance.OnPurchaseSuccess -= PurchaseManager_OnPurchaseSuccess;
            purchaseManager.Instance.OnPurchaseFail -= PurchaseManager_OnPurchaseFail;
        }
    }
    public void Purchase(string productId)
    {
        // Only starts the purchase; the outcome comes back through the success or fail handler
        // hooked up in Awake.
        purchaseManager.Instance.Purchase(productId);
    }

    void PurchaseManager_OnPurchaseSuccess(PurchaseEventArgs args)
    {
        valuePurchased = 0;
        // Maps product id to coins, e.g. "moedas_3" gives 15000; any other id logs and leaves 0,
        // which is still credited and shown.
        switch (args.purchasedProduct.definition.id)
        {
            case "moedas_6":
                valuePurchased = 300000f;
                break;
            case "moedas_5":
                valuePurchased = 100000f;
                break;
            case "moedas_4":
                valuePurchased = 30000f;
                break;
            case "moedas_3":
                valuePurchased = 15000f;
                break;
            case "moedas_2":
                valuePurchased = 7000f;
                break;
            case "moedas_1":
                valuePurchased = 1000f;
                break;
            default:
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
                break;
        }
        IncrementaCredito(valuePurchased);
       
      
        titulo.text = TEXT_PARABENS;
        texto.text = TEXT_COMPROU;
        // The grouped format pads small values, e.g. 500 would show as "0,500.00", so values under
        // 1000 use "0.00"; 15000 shows as "15,000.00".
        if (valuePurchased < 1000)
        {
            moedas.text = valuePurchased.ToString("0.00");
        }
        else
        {
            moedas.text = valuePurchased.ToString("0,000.00");
        }
     
        descritivo.text = TEXT_MOEDAS;
        popupShow = true;
        // Order matters: ExitObterCreditos starts the panel's fadeOut, then ShowDialog's
        // StopAllCoroutines halts that fade after its first frame, so the panel still moves away
        // while the shared canvas fades back in.
        ExitObterCreditos();
        ShowDialog();
    }

    void PurchaseManager_OnPurchaseFail(Product product, PurchaseFailureReason reason)
    {
        titulo.text = TEXT_TRANSACAO_CANCELADA;
        texto.text = TEXT_TRANSACAO_CANCELADA_DESC;
        // Blanks the coin lines so the dialog shows only the cancel title and message.
        moedas.text = string.Empty;
        descritivo.text = string.Empty;
        ExitObterCreditos();
        ShowDialog();
    }

    public void ShowObterCreditos()
    {
        // Update calls this every frame while "buy" is 1, so this early return stops the fade from
        // restarting each frame.
        if (popupShow)
        {
            return;
        }
        popupShow = true;
        ObterCreditos.SetActive(true);
        StartCoroutine(fadeIn(ObterCreditos, 1));
    }

    public void IncrementaCredito(float valor)
    {
        // Missing balance reads as 0. Example: stored 800 plus 1000 gives 1800, saved and shown as
        // "$ 1,800.00".
        float credito = PlayerPrefs.GetFloat(PF_CREDITS, 0);
        credito = credito + valor;
        PlayerPrefs.SetFloat(PF_CREDITS,credito);
        // Same under-1000 split as the purchase dialog, with a literal "$ " prefix.
        if (credito < 1000)
        {
            txtMoedas.text = credito.ToString("$ 0.00");
        }
        else
        {
            txtMoedas.text = credito.ToString("$ 0,000.00");
        }
    }

    public void HideDialog()
    {
        // Clears popupShow so the offer panel can open again; the text fields are blanked for the
        // next result.
        StartCoroutine(fadeOut(pgtScreen, 1));
        popupShow = false;
        titulo.text = string.Empty;
        texto.text = string.Empty;
        moedas.text = string.Empty;
        descritivo.text = string.Empty;
    }

    public void ExitObterCreditos()
    {
        popupShow = false;
        StartCoroutine(fadeOut(ObterCreditos, 1));
        // Resets the flag Update polls, so the panel does not reopen on the next frame.
        PlayerPrefs.SetInt("buy", 0);
    }

    public void ShowDialog()
    {
        // Stops every running fade on this component, including a fadeOut of the offer panel, so
        // it cannot hide the shared canvas after the dialog appears.
        StopAllCoroutines();
        pgtScreen.SetActive(true);
        popupShow = true;
        StartCoroutine(fadeIn(pgtScreen, 1));
    }

    /// <summary>
    /// Fades the shared fadeCanvas alpha, not obj itself; obj is only moved by iTween. At speed 1
    /// the alpha reaches 1 in about one second, clamped so it never goes past 1.
    /// </summary>
    IEnumerator fadeIn(GameObject obj, float speed)
    {
        obj.SetActive(true);
        iTween.MoveTo(obj, new Vector3(0f, -0.1f, 0f), 1f);
        fadeCanvas.SetActive(true);
        CanvasGroup cv = fadeCanvas.GetComponent<CanvasGroup>();
        while (cv.alpha < 1)
        {
            float increment = speed * Time.deltaTime;
            if (cv.alpha + increment > 1)
            {
                cv.alpha = 1;
            }
            else
            {
                cv.alpha += speed * Time.deltaTime;
            }
            yield return null;
        }
    }

    IEnumerator fadeOut(GameObject obj, float speed)
    {
        // Moves obj down off view while the shared canvas alpha falls to 0, clamped at 0; the
        // canvas is deactivated only after the loop ends.
        iTween.MoveTo(obj, new Vector3(0f, -6.2f, 0), 1f);
        CanvasGroup cv = fadeCanvas.GetComponent<CanvasGroup>();
        while (cv.alpha > 0)
        {
            float increment = speed * Time.deltaTime;
            if (cv.alpha - increment < 0)
            {
                cv.alpha = 0;
            }
            else
            {
                cv.alpha -= speed * Time.deltaTime;
            }
            yield return null;
        }
        fadeCanvas.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
   void Update()
    {
        // The "buy" PlayerPrefs flag set to 1 elsewhere is how other code asks this popup to open
        // the offer panel.
        if (PlayerPrefs.GetInt("buy", 0)==1)
        {
            ShowObterCreditos();
        }
    }
}
