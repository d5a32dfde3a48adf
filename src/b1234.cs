/*
 * Spins this object about x once per second and, on a click, slides it from x 0 to x -1.5 at
 * height -2.4 over half a second.
 */
using UnityEngine;
using System.Collections;

public class b1234 : MonoBehaviour {

    
	
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.localEulerAngles = new Vector3( 360 * Time.time, 0, 0);
    }

    void OnMouseDown()
    {
        StartCoroutine(Move(gameObject.transform, 0, -1.5f, 0.5f));
    }
    IEnumerator Move(Transform thisTransform, float start, float pos, float time)
    {
        float i= 0.0f;
        // With time 0.5, rate is 2, so i passes 1 after about half a second. Lerp clamps i, so the
        // object ends exactly at pos.
        float rate= 1.0f/time;
        while (i < 1.0f) {
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(new Vector3( start, -2.4f, 0), new Vector3( pos, -2.4f, 0), i);
            yield return null;
        }
    }
	

}
