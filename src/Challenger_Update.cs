/*
 * On start, turns on one of six challenger objects chosen by Controller.level. The same six
 * objects repeat in order every six levels, for levels 1 to 24.
 */
using UnityEngine;

public class Challenger_Update : MonoBehaviour {

	//Challengers
	public GameObject challenger_object_01;
	/// <summary>
	/// Each field is used for four levels. For example, object 02 serves levels 2, 8, 14 and 20.
	/// </summary>
	public GameObject challenger_object_02;
	public GameObject challenger_object_03;
	public GameObject challenger_object_04;
	public GameObject challenger_object_05;
	public GameObject challenger_object_06;
	
	// Use this for initialization
	public virtual void Start () 
	{
		//Deactivates Challengeer
		challenger_object_01.SetActive(false);

		//Editivate Correct Challengeer E.g. If level_01 Then Challenger_01
		if (Controller.level==1) challenger_object_01.SetActive(true);
		if (Controller.level==2) challenger_object_02.SetActive(true);
		if (Controller.level==3) challenger_object_03.SetActive(true);
		if (Controller.level==4) challenger_object_04.SetActive(true);
		if (Controller.level==5) challenger_object_05.SetActive(true);
		if (Controller.level==6) challenger_object_06.SetActive(true);

		// Levels 7 to 12 reuse the same six objects. Level 8 gives (8-1)%6+1 = 2, so
		// challenger_object_02 is turned on.
		if (Controller.level==7) challenger_object_01.SetActive(true);
		if (Controller.level==8) challenger_object_02.SetActive(true);
		if (Controller.level==9) challenger_object_03.SetActive(true);
		if (Controller.level==10) challenger_object_04.SetActive(true);
		if (Controller.level==11) challenger_object_05.SetActive(true);
		if (Controller.level==12) challenger_object_06.SetActive(true);

		if (Controller.level==13) challenger_object_01.SetActive(true);
		if (Controller.level==14) challenger_object_02.SetActive(true);
		if (Controller.level==15) challenger_object_03.SetActive(true);
		if (Controller.level==16) challenger_object_04.SetActive(true);
		if (Controller.level==17) challenger_object_05.SetActive(true);
		if (Controller.level==18) challenger_object_06.SetActive(true);

		// Last cycle. A level outside 1 to 24, such as 0 or 25, matches no branch, so object 01
		// stays off and nothing else is turned on.
		if (Controller.level==19) challenger_object_01.SetActive(true);
		if (Controller.level==20) challenger_object_02.SetActive(true);
		if (Controller.level==21) challenger_object_03.SetActive(true);
		if (Controller.level==22) challenger_object_04.SetActive(true);
		if (Controller.level==23) challenger_object_05.SetActive(true);
		if (Controller.level==24) challenger_object_06.SetActive(true);
	}
}
