/*
 * Fades a Light by lighting units per second while it is enabled; with flashFlg set, the light
 * stays off for flashTimer seconds first.
 */
using UnityEngine;
using System.Collections;
public class Lighting : MonoBehaviour{
	public float lighting = 1;
	
	public Light lightPower;
	
	public bool flashFlg;
	public float flashTimer = 0.3f;
	public IEnumerator Start () {
		lightPower = GetComponent<Light>();
		
		if(flashFlg){
			lightPower.enabled = false;
			yield return new WaitForSeconds(flashTimer);
			lightPower.enabled = true;
		}
	}
	
	public void Update () {
		// With intensity 1 and lighting 1, the light is dark after about one second.
		if(lightPower.intensity>0 && lightPower.enabled)
			lightPower.intensity -= lighting * Time.deltaTime;
	}
}
