/*
 * Tracks four required evidence slots in a top icon bar. AdicionarItem maps a lower-case item name
 * to a slot, shows that slot's icon sprite, tints its frame green, sets its label and marks the
 * slot complete. VerificarCompletouTudo reports whether all four slots are marked. The error
 * counter is read and reset through GetQtErros and ResetQtErros.
 */
using UnityEngine;
using UnityEngine.UI;

public class BarraIcone : MonoBehaviour
{
    public GameObject[] itens = new GameObject[4];
    public Sprite imagemErrada;
    public Image[] icones = new Image[4];
    public Sprite[] imagensIcones = new Sprite[4];
    public Text[] textoItens = new Text[4];
    /// <summary>
    /// Per-slot completion flags, in the same order as itens, icones, imagensIcones and textoItens;
    /// VerificarCompletouTudo reads only these.
    /// </summary>
    bool[] completas = new bool[4];
    private int qtErros;
    private bool[] possuiItem = new bool[4];
    public int indice;//itens que o usuario precisa pegar marcados

    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < 4; i++)
        {
            icones[i].gameObject.SetActive(false);
        }
    }
    public int GetQtErros()
    {
        return qtErros;
    }

    public void ResetQtErros()
    {
        qtErros = 0;
    }

    public bool VerificarCompletouTudo()
    {
        bool completou = true;
        for (int i = 0; i < 4; i++)
        {
            if (!completas[i])
            {
                completou = false;
            }
        }
        return completou;
    }

    /// <summary>
    /// Returns true when the name matches a slot, so the caller can send any other name to a
    /// different list. Both "sangue" and "faca" fill slot 0, and "unha" fills slot 3 with the label
    /// "Fio de Cabelo". Filling a slot that is already complete repeats the same writes and still
    /// increments indice.
    /// </summary>
    public bool AdicionarItem(string item)
    {
        if (item.Equals("sangue") || item.Equals("faca"))
        {
            icones[0].gameObject.SetActive(true);
            icones[0].GetComponent<Image>().sprite = imagensIcones[0];
            itens[0].GetComponent<Image>().color = Color.green;
            textoItens[0].text = "Sangue";
            completas[0] = true;
            possuiItem[0] = true;
            indice++;
            return true;
        }
        else if (item.Equals("cigarro"))
        {
            icones[1].gameObject.SetActive(true);
            icones[1].GetComponent<Image>().sprite = imagensIcones[1];
            itens[1].GetComponent<Image>().color = Color.green;
            textoItens[1].text = "Cigarro";
            completas[1] = true;
            possuiItem[1] = true;
            indice++;
            return true;
        }
        else if (item.Equals("saliva"))
        {
            icones[2].gameObject.SetActive(true);
            icones[2].GetComponent<Image>().sprite = imagensIcones[2];
            itens[2].GetComponent<Image>().color = Color.green;
            textoItens[2].text = "Saliva";
            completas[2] = true;
            possuiItem[2] = true;
            indice++;
            return true;
        }
        else if (item.Equals("unha"))
        {

            icones[3].gameObject.SetActive(true);
            icones[3].GetComponent<Image>().sprite = imagensIcones[3];
            itens[3].GetComponent<Image>().color = Color.green;
            textoItens[3].text = "Fio de Cabelo";
            completas[3] = true;
            possuiItem[3] = true;
            indice++;
            return true;
        }
        return false;
    }
}
