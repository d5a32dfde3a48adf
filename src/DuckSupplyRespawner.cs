using UnityEngine;

public class DuckSupplyRespawner : MonoBehaviour {

public GameObject ducksupply;
public float timer;
public float waitingTime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
timer += Time.deltaTime;
if(timer > waitingTime)
{
// One supply drop every waitingTime seconds, always entering at x 6 and height 1.7.
Instantiate(ducksupply, new Vector3 (6,1.7f, 0), Quaternion.identity);
timer = 0;
}
	}
}
