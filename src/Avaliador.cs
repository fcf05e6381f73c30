using System.Collections;

/// <summary>
/// What the player opened, read and collected along the game.
/// </summary>
public static class Avaliador
{
    public static bool leuOCrime;
    public static bool leuSaibaMaisInteiroCrime;
    public static bool leuSaibaMaisInteiroLab;
    public static int qtCliquesMenu;
    public static int qtCliquesSaibaMais;
    public static ArrayList itensColetados = new ArrayList();
}
