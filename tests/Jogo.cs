using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

// The stand-in and several scripts keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens a scene as the start program builds it and plays it with the commands a player types.
/// </summary>
public static class Jogo
{
    public static void Abrir(string cena)
    {
        Input.Limpar();
        Time.timeScale = 1;
        Application.encerrou = false;
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        MouseLook.travarRotacao = 1;
        Personagem.travarMouse = false;
        Personagem.itemEquipado = false;
        Personagem.objetoEquipado = string.Empty;
        Personagem.microtubo = null;
        PersonagemScript.travarMouse = false;
        Avaliador.leuOCrime = Avaliador.leuSaibaMaisInteiroCrime = Avaliador.leuSaibaMaisInteiroLab = false;
        Avaliador.qtCliquesMenu = Avaliador.qtCliquesSaibaMais = 0;
        Avaliador.itensColetados.Clear();
        MenuDesfecho.botaoSelecionado = "solucao";
        SuspeitosDesfecho.botaoSelecionado = "Ian";
        ResultadoFinal.botaoSelecionado = string.Empty;
        UIFinalizacao.podeFinalizar = false;
        InterfaceInformacaoTutorial.ativouPainel = 0;
        UnityEngine.Cena.construtor = Cenas.Construir;
        Jogar("cena " + cena);
    }

    /// <summary>
    /// Commands of the start program, separated by ';'.
    /// </summary>
    public static void Jogar(string comandos)
    {
        foreach (string comando in comandos.Split(';'))
        {
            Programa.Executar(comando);
        }
    }

    public static string CenaAtual { get { return UnityEngine.Cena.nome; } }

    public static GameObject O(string nome)
    {
        return UnityEngine.Cena.objetos.Find(o => o.name == nome);
    }

    public static T S<T>(string nome) where T : class
    {
        return O(nome).GetComponent<T>();
    }

    public static bool Ativo(string nome)
    {
        return O(nome).activeSelf;
    }

    public static string Texto(string nome)
    {
        return S<Text>(nome).text;
    }

    public static Color Cor(string nome)
    {
        return S<Image>(nome).color;
    }

    public static string Material(string nome)
    {
        return S<MeshRenderer>(nome).material.name;
    }

    /// <summary>
    /// Presses Tab, not too fast, while Rosa is talking in the training room.
    /// </summary>
    public static void CalarRosa()
    {
        Jogar("quadros 1");
        for (int i = 0; i < 30 && S<Rosa>("objControlador").GetFalaAtiva(); i++)
        {
            Jogar("espera 0.2;tecla Tab");
        }
        Jogar("quadros 1");
    }

    /// <summary>
    /// The texts that a dialogue box shows while Tab is pressed the given number of times.
    /// </summary>
    public static List<string> Dialogo(string texto, int tabs)
    {
        List<string> falas = new List<string>();
        for (int i = 0; i < tabs; i++)
        {
            Jogar("tecla Tab;quadros 1");
            falas.Add(Texto(texto));
        }
        return falas;
    }
}
