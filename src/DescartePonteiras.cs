/*
 * Counts discarded tips in a bin holding up to 10; AcrescentarDescarte returns 1 when one is added
 * and 0 once full, and LimparDescarte empties it.
 */
using UnityEngine;




public class DescartePonteiras : Consumiveis
{
	int conteudo;
	int capacidade;

	public DescartePonteiras()
	{
		conteudo = 0;
		capacidade = 10;
	}
	public void LimparDescarte()
	{
		conteudo = 0;
	}
	public int AcrescentarDescarte()
	{
		if (conteudo < capacidade)
		{
			conteudo++;
			return 1;
		}
		else
		{
			return 0;
		}
	}
	public int ChekarLixo()
	{
		return conteudo;
	}

}
