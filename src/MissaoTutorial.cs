/*
 * Keeps the tutorial's ordered steps as two parallel lists of titles and descriptions, filled at
 * start with thirteen entries, plus the index of the current step. Callers read the current title
 * and description and advance with CumprirPasso. GetPasso and GetQtPassos give the current index
 * and the total.
 */
using System.Collections.Generic;
using UnityEngine;

public class MissaoTutorial : MonoBehaviour
{
    private int passoDaVez;
    /// <summary>
    /// passos and descricao always stay the same length, because RegistrarPasso adds to both, so
    /// index i in one list matches index i in the other.
    /// </summary>
    private List<string> passos = new List<string>();
    private List<string> descricao = new List<string>();

    /// <summary>
    /// Registration order defines step order: index 0 is the Q panel step, and index 12 is using
    /// the heat block.
    /// </summary>
    void Start()
    {
        RegistrarPasso("Abra o painel de missão", "Aperte a tecla 'Q' para conhecer a interface de missões.");
        RegistrarPasso("Movimente-se", "Utilize as teclas 'W', 'A', 'S', 'D' para se movimentar pelo ambiente.");
        RegistrarPasso("Vá à pipeta", "Utilizando as teclas de movimentação, caminhe até a pipeta indicada pela luz verde.");
        RegistrarPasso("Equipe a pipeta", "Com o cursor na pipeta, use a tecla 'E' para pegá-la.");
        RegistrarPasso("Extraia a Solução", "Com a ponteira da pipeta, extraia a Solução de Lise Proteica.");
        RegistrarPasso("Ejete nos microtubos", "Coloque a solução da pipeta nos 3 microtubos.");
        RegistrarPasso("Descarte a ponteira", "Vá até o becker de descarte e jogue a ponteira contaminada fora.");
        RegistrarPasso("Equipe a ponteira", "Com a ponteira apontada para o Porta Ponteiras, pegue uma nova ponteira.");
        RegistrarPasso("Desequipe a pipeta", "Com o cursor apontado ao Porta Pipeta, utilize a tecla 'E' para desequipá-la.");
        RegistrarPasso("Pegue os microtubos", "Com o cursor apontado para o Porta Microtubos, use a tecla 'E' para equipá-lo");
        RegistrarPasso("Vá ao Termobloco", "Utilizando as teclas de movimentação, caminhe até o termobloco indicado pela luz verde com os microtubos em mãos.");
        RegistrarPasso("Coloque os microtubos no termobloco", "Desequipe os microtubos no termobloco utilizando a tecla 'E', com o cursor apontado para ele.");
        RegistrarPasso("Utilize o termobloco", "Utilize o termobloco para ativar a substância de cada microtubo.");
    }
    private void ImprimirPassos()
    {
        foreach(string s in passos)
        {
            Debug.Log(s);
        }
    }

    public void RegistrarPasso(string passo, string descricao)
    {
        passos.Add(passo);
        this.descricao.Add(descricao);
    }
    public int GetPasso()
    {
        return passoDaVez;
    }
    public string GetPassoDaVez()
    {
        // This getter and GetDescricaoDaVez need passoDaVez to be below the count. After the
        // thirteenth CumprirPasso the index equals 13, and indexing the list throws
        // ArgumentOutOfRangeException.
        return passos[passoDaVez];
    }
    public string GetDescricaoDaVez()
    {
        return descricao[passoDaVez];
    }
    public void CumprirPasso()
    {
        // Advances by one with no upper bound checked here.
        passoDaVez++;
    }
    public int GetQtPassos()
    {
        return passos.Count;
    }
}
