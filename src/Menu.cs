/*
 * Toggles the in-game menu with M and closes it with Escape, locking the mouse through
 * Personagem.travarMouse on every frame it is open. Tab cycles the sections in secoes. Section 1
 * holds pages from secoesSaibaMais, turned with the left and right arrows or A and D. Counters and
 * a flag on Avaliador record menu openings, visits to section 1 and reading every page.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
    public GameObject painelMenu;
    public GameObject[] secoes;
    public GameObject[] secoesSaibaMais;
    private bool painelEstaAtivo;
    private int abaAtual;
    private int abaSaibaMaisAtual;
    /// <summary>
    /// Net page turns: right adds one and left subtracts one, with no wrap and no reset on closing.
    /// </summary>
    private int qtPaginas;
    void Start() {
        painelMenu.SetActive(false);
    }

    /// <summary>
    /// While the menu is closed, the tab and page reset every frame, so it always reopens on
    /// section 0, page 0.
    /// </summary>
    void Update() {
        if (painelEstaAtivo) {
            Personagem.travarMouse = true;
            ControlarAba ();
            if (abaAtual == 1/*aba saiba mais*/) {
                // Checked before this frame's key is handled. With 5 pages, the flag is set on the
                // frame after the fifth net right turn, even though the page has wrapped back to
                // 0.
                if (qtPaginas == (secoesSaibaMais.Length))
                    Avaliador.leuSaibaMaisInteiroLab = true;
                if (Input.GetKeyUp (KeyCode.LeftArrow) || Input.GetKeyUp (KeyCode.A)) {
                    abaSaibaMaisAtual--;
                    qtPaginas--;
                    if(abaSaibaMaisAtual < 0)
                        abaSaibaMaisAtual = secoesSaibaMais.Length-1;
                } else if (Input.GetKeyUp (KeyCode.RightArrow) || Input.GetKeyUp (KeyCode.D)) {
                    abaSaibaMaisAtual++;
                    qtPaginas++;
                    if(abaSaibaMaisAtual >= secoesSaibaMais.Length)
                        abaSaibaMaisAtual = 0;
                }
            }
            if (Input.GetKeyUp (KeyCode.Tab)) {
                // The section 1 counter rises on arriving there, before the wrap check.
                abaAtual++;
                if (abaAtual == 1/*aba saiba mais*/)
                    Avaliador.qtCliquesSaibaMais++;
                if (abaAtual >= secoes.Length)
                    abaAtual = 0;
            }
        } else {
            Personagem.travarMouse = false;
            abaSaibaMaisAtual = 0;
            abaAtual = 0;
        }

        if (Input.GetKeyUp (KeyCode.M)) {
            if (painelEstaAtivo)
                DesativarPainel ();
            else {
                AtivarPainel ();
                Avaliador.qtCliquesMenu++;
            }
        }
        if (Input.GetKeyUp (KeyCode.Escape))
            DesativarPainel ();
    }

    /// <summary>
    /// Shows only the current section; pages are refreshed only while section 1 is current.
    /// </summary>
    public void ControlarAba() {
        for (int a = 0; a < secoes.Length; a++) {
            if (abaAtual == a) {
                secoes [a].SetActive (true);
            }
            else {
                secoes [a].SetActive (false);
            }
        }
        if (abaAtual == 1/*aba do saiba mais*/) {
            for (int b = 0; b < secoesSaibaMais.Length; b++) {
                if (abaSaibaMaisAtual == b) {
                    secoesSaibaMais [b].SetActive (true);
                } else {
                    secoesSaibaMais [b].SetActive (false);
                }
            }
        }
    }

    public void AtivarPainel() {
        painelMenu.SetActive (true);
        painelEstaAtivo = true;
    }

    public void DesativarPainel() {
        painelMenu.SetActive (false);
        painelEstaAtivo = false;
    }

    /// <summary>
    /// Has the same effect as DesativarPainel.
    /// </summary>
    public void FecharMenu() {
        painelEstaAtivo = false;
        painelMenu.SetActive (false);
    }
}
