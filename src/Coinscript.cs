/*
 * Places Coin1, Coin2 and Coin3 at three different spots drawn from twenty fixed positions; Start
 * calls placeCoin once per coin and reads the shared rand and pos fields it leaves behind.
 */
using UnityEngine;

public class Coinscript : MonoBehaviour {
	
	GameObject coin1;  //declaring coins objects
	GameObject coin2;
	GameObject coin3;
	
	int rand;
	int coin1rand;
	int coin2rand;
	
	System.Random random =new System.Random();   
	Vector3 pos;
	
	
	// Use this for initialization
	void Start () {
		coin1=GameObject.Find("Coin1"); 
		placeCoin();
		// Storing this draw lets placeCoin's loop reject it for the later coins.
		coin1rand=rand; 
		coin1.transform.position=pos; 
		
		coin2=GameObject.Find("Coin2");
		placeCoin();
		coin2rand=rand; 
		coin2.transform.position=pos; 
		
		coin3=GameObject.Find("Coin3");
		placeCoin();
		// The third draw is not stored, since no coin is placed after it.
		coin3.transform.position=pos; 


	}
	
	void placeCoin(){
		// rand starts at 0, so the first coin always draws; for later coins rand still holds the
		// last draw and is redrawn until it differs from both stored values. Next(20)+1 yields 1
		// to 20, one value per case.
		while (rand == 0 || rand==coin1rand || rand==coin2rand)
			rand=random.Next(20)+1;
		switch (rand){
		case 1:
			pos=new Vector3(40.75f, 2.05f, 44.47f);
			break;
		case 2:
			pos=new Vector3(34.06f, 3.22f, 44.47f);
			break;
		case 3:
			pos=new Vector3(29.23f, 3.86f, 45.06f);
			break;
		case 4:
			pos=new Vector3(16.09f, 3.86f, 42.49f);
			break;
		case 5:
			pos=new Vector3(16.09f, 1.9f, 25.18f);
			break;
		case 6:
			pos=new Vector3(-2.29f, 0.89f, 25.18f);
			break;
		case 7:
			pos=new Vector3(2.22f, 3.45f, 43.43f);
			break;
		case 8:
			pos=new Vector3(2.22f, 1.37f, 16.87f);      
			break;
		case 9:
			pos=new Vector3(11.27f, 0.72f, 3.08f);
			break;
		case 10:
			pos=new Vector3(24.98f, 0.62f, 8.44f);
			break;
		case 11:
			pos=new Vector3(37.19f, 0.62f, 8.44f);
			break;
		case 12:
			pos=new Vector3(54.04f, 0.82f, 8.44f);
			break;
		case 13:
			pos=new Vector3(50.11f, 3.42f, 21.35f);
			break;
		case 14:
			pos=new Vector3(47.67f, 3.96f, 50.16f);
			break;
		case 15:
			pos=new Vector3(36.76f, 3.17f, 46.43f);
			break;
		case 16:
			pos=new Vector3(27.72f, 4.04f, 46.43f);
			break;
		case 17:
			pos=new Vector3(18.12f, 3.84f, 42.46f);
			break;
		case 18:
			pos=new Vector3(1.81f, 3.42f, 43.95f);
			break;
		case 19:
			pos=new Vector3(17.12f, 5.87f, 31.92f);
			break;
		case 20:
			pos=new Vector3(13.16f, 3.37f, 22.04f);
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
