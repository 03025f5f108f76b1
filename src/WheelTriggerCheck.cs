/*
 * Polls child WheelColliders every second and arms a timer when more than half are not grounded.
 * FixedUpdate advances the armed timer by the fixed step and calls
 * ItemManager.Instance.GameOver(false) once it passes 1.5 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
public class WheelTriggerCheck : MonoBehaviour
{
    private bool triggerState;
    private float triggerTime;
    private List<WheelCollider> wheelList;
    private int wheelNotTriggerCount;


    // Use this for initialization
    public void Start()
    {
        wheelList = GetComponentsInChildren<WheelCollider>().ToList();
        StartCoroutine(CheckWheel());
    }

    private IEnumerator CheckWheel()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            wheelNotTriggerCount = wheelList.Count(m => !m.isGrounded);
            // With 4 wheels, 4/2 is 2, so three or four airborne wheels arm the timer and two do
            // not.
            if (wheelNotTriggerCount > wheelList.Count/2)
                triggerState = true;
            else
            {
                triggerState = false;
                triggerTime = 0;
            }
        }
    }

    public void FixedUpdate()
    {
        if (!triggerState)
            return;
        triggerTime += Time.deltaTime;
        if (triggerTime > 1.5f)
        {
            ItemManager.Instance.GameOver(false);
        }
    }
}
