/*
 * Drives an in-scene menu panel that M opens and closes and Escape also closes. While it is open
 * it locks the mouse through PersonagemScript.travarMouse, cycles the top-level sections with Tab,
 * and on section 2 pages through sub-sections with Left/A and Right/D, recording reading progress
 * in static Avaliador fields. Closing the panel unlocks the mouse and returns to section 0, page
 * 0.
 */
using UnityEngine;

public class InterfacesCrime : MonoBehaviour
{
    public GameObject painelMenu;
    public GameObject[] secoes;
    public GameObject[] secoesSaibaMais;

    private bool painelEstaAtivo;
    private int abaAtual;
    private int abaSaibaMaisAtual;
    /// <summary>
    /// Net count of right minus left page turns. Unlike abaSaibaMaisAtual it does not wrap and is
    /// not reset when the panel closes. With 3 sub-pages, three Right presses bring it to 3 and
    /// mark leuOCrime.
    /// </summary>
    private int qtPaginas;

    // Start is called before the first frame update
    void Start()
    {
        painelMenu.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        if (painelEstaAtivo)
        {
            PersonagemScript.travarMouse = true;
            ControlarAba();
            if (abaAtual == 2)
            {
                if (qtPaginas==secoesSaibaMais.Length)
                {
                    Avaliador.leuOCrime = true;
                }
                if (Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.A))
                {
                    abaSaibaMaisAtual--;
                    qtPaginas--;
                    if (abaSaibaMaisAtual < 0)
                    {
                        abaSaibaMaisAtual = (secoesSaibaMais.Length) - 1;
                    }
                }
                else if (Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.D))
                {
                    abaSaibaMaisAtual++;
                    qtPaginas++;
                    if (abaSaibaMaisAtual >= secoesSaibaMais.Length)
                    {
                        abaSaibaMaisAtual = 0;
                    }
                }
            }
            // The flags are set from the incremented value before wrapping. Reaching section 1
            // marks leuSaibaMaisInteiroCrime, and each arrival at section 2 adds to
            // qtCliquesSaibaMais.
            if (Input.GetKeyUp(KeyCode.Tab))
            {
                abaAtual++;
                if (abaAtual==1)
                {
                    Avaliador.leuSaibaMaisInteiroCrime = true;
                }
                else if (abaAtual==2)
                {
                    Avaliador.qtCliquesSaibaMais++;
                }
                if (abaAtual >= secoes.Length)
                {
                    abaAtual = 0;
                }
            }
        }
        else
        {
            PersonagemScript.travarMouse = false;
            abaSaibaMaisAtual = 0;
            abaAtual = 0;
        }

        // M is read after the open-panel block, so a panel opened here starts locking the mouse
        // and showing sections on the next frame. Only opening counts toward qtCliquesMenu.
        if (Input.GetKeyUp(KeyCode.M))
        {
            if (painelEstaAtivo)
            {
                DesativarPainel();
            }
            else
            {
                AtivarPainel();
                Avaliador.qtCliquesMenu++;
            }

        }

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            DesativarPainel();
        }
    }

    /// <summary>
    /// Shows the section at abaAtual and hides every other one; on section 2 it does the same for
    /// the sub-pages, using abaSaibaMaisAtual.
    /// </summary>
    public void ControlarAba()
    {

        for (int i = 0; i < secoes.Length; i++)
        {
            if (abaAtual == i)
            {
                secoes[i].SetActive(true);
            }
            else
            {
                secoes[i].SetActive(false);
            }
        }

        if (abaAtual == 2)
        {
            for (int i = 0; i < secoesSaibaMais.Length; i++)
            {
                if (abaSaibaMaisAtual == i)
                {
                    secoesSaibaMais[i].SetActive(true);
                }
                else
                {
                    secoesSaibaMais[i].SetActive(false);
                }
            }
        }
    }

    public void AtivarPainel()
    {
        painelMenu.SetActive(true);
        painelEstaAtivo = true;
    }

    public void DesativarPainel()
    {
        painelMenu.SetActive(false);
        painelEstaAtivo = false;
    }
    public void FecharMenu()
    {
        painelEstaAtivo = false;
        painelMenu.SetActive(false);
    }
}
