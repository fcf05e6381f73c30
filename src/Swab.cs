/*
 * A swab item that can be used once, and only while equipped: UtilizarSwab then clears contemSwab,
 * and nothing here sets it back.
 */
using UnityEngine;





public class Swab : Consumiveis 
{
	bool contemSwab = true;

	public void UtilizarSwab()
	{
		if(this.GetEmUso() && this.contemSwab == true)
		{
			this.contemSwab = false;
		}
	}
	public void EquiparSwab()
	{
		this.Equipar ();
	}
	public void DesequiparSwab()
	{
		this.Desequipar ();
	}
	public bool GetContemSwab()
	{
		return this.contemSwab;
	}
}
