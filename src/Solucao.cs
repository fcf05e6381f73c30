/*
 * A solution container with a contamination flag and a unit count starting at 65, moved by one per
 * Extrair or Injetar with no bounds; its name is the GameObject's name.
 */
using UnityEngine;



public class Solucao : Consumiveis 
{
	bool estaContaminado;
	int conteudo = 65;

	public bool GetEstaContaminado()
	{
		return this.estaContaminado;
	}
	public void SetEstaContaminado(bool estaContaminado)
	{
		this.estaContaminado = estaContaminado;
	}
	public void Extrair()
	{
		this.conteudo--;
	}
	public void Injetar() 
	{
		this.conteudo++;
	}
	public int GetConteudo()
	{
		return conteudo;
	}
	public string GetNomeSolucao()
	{
		return this.gameObject.name;
	}
}
