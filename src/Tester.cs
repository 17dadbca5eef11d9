using UnityEngine;
using System.Collections;

public class Tester : MonoBehaviour {

	public bool add_money_small;
	public bool add_money_big;
	/// <summary>
	/// One second after start, in order: wipe all saved prefs, then add money to the in-memory
	/// total.
	/// </summary>
	public bool resert_vars;

	//Reset Vars On Start Or Add 60,000 Money Or Add 8,800,000 Money
	public virtual IEnumerator Start () 
	{
		//Wait For 1 Second
		yield return new WaitForSeconds(1);		

		//If Resert Vars Boolian true
		if (resert_vars==true) PlayerPrefs.DeleteAll();
		
		//Adds 60,000 If Add_Money_Small Boolean Is true
		if (add_money_small==true) Controller.money += 60000;

		//Adds 8,800,000 If Add_Money_Big Boolean Is true
		if (add_money_big==true) Controller.money += 8800000;
	}
}
