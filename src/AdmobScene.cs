/*
 * Redirects on start: loads level 2 while the static DontDestroyVehicle.bandera is zero and level
 * 0 otherwise; the started coroutine only waits in six-second steps.
 */
using UnityEngine;
using System.Collections;

public class AdmobScene : MonoBehaviour
{
    private void Start()
    {        

        StartCoroutine("PlayTimerTutorial");

        if (DontDestroyVehicle.bandera == 0)
        {

            Application.LoadLevel(2);

        }
        else
        {

            Application.LoadLevel(0);
        }
        
    }
    private IEnumerator PlayTimerTutorial()
    {
        while (true)
        {
            yield return new WaitForSeconds(6f);
        }
    }
    
       
}
