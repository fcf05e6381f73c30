/*
 * Tracks how much liquid a sample holds, starting at 5 units, and answers whether a unit can be
 * taken out or put back; ControladorAmostra adds this component, checks it, then calls Extrair or
 * Injetar.
 */
using UnityEngine;

public class Amostra : MonoBehaviour
{
    string donoAmostra;
    int volumeDisponivel = 5;
    public void Inicializar(string donoAmostra, int volumeDisponivel)
    {
        this.donoAmostra = donoAmostra;
        this.volumeDisponivel = volumeDisponivel;
    }
    public bool VerificarExtracao()
    {
        // Extraction is allowed while at least one unit remains, so a volume of 1 passes and 0
        // fails.
        if(volumeDisponivel > 0)
        {
            return true;
        }
        return false;
    }
    public bool VerificarInjecao()
    {
        if(volumeDisponivel < 5)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Neither Injetar nor Extrair checks limits; the Verificar methods are the only test.
    /// </summary>
    public void Injetar()
    {
        volumeDisponivel++;
    }
    public void Extrair()
    {
        volumeDisponivel--;
    }
    public string GetNome()
    {
        return donoAmostra;
    }
    public void SetNome(string donoAmostra)
    {
        this.donoAmostra = donoAmostra;
    }
    public int GetVolumeDisponivel()
    {
        return volumeDisponivel;
    }
}
