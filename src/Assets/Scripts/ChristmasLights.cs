/*
 * Blinks two light groups: a coroutine swaps which of state1 and state2 is active once a second,
 * and state remembers which one shows next.
 */
using UnityEngine;
using System.Collections;

public class ChristmasLights : MonoBehaviour {
    public GameObject state1, state2;
    public int state;

    void Start()
    {
        state = 1; //Lights start with state 1, and then toggle to state 2...
    }

    void Awake()
    {
        StartCoroutine("Lights");
    }

    /// <summary>
    /// Awake starts this before Start sets state to 1, but the one-second wait means the first
    /// toggle already sees state 1.
    /// </summary>
    IEnumerator Lights()
    {
        while(true)
        {
            yield return new WaitForSeconds(1);

            if (state == 1)
            {
                state2.SetActive(false);
                state1.SetActive(true);
                state = 2;
            }
            else
            {
                state2.SetActive(true);
                state1.SetActive(false);
                state = 1;
            }
        }
    }
}
