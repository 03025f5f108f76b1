/*
 * After a ten-second grace period, polls child WheelColliders once a second and arms a timer when
 * no wheel's ground hit is tagged "Road". Any wheel back on the road disarms and zeroes it, and
 * FixedUpdate calls ItemManager.Instance.GameOver(false) once the timer passes 1.5 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RoadCollisionCheck : MonoBehaviour
{
    private bool triggerState;
    private float triggerTime;
    private int wheelCollisionCount;
    private List<WheelCollider> wheelList;

    // Use this for initialization
    public void Start()
    {
        wheelList = GetComponentsInChildren<WheelCollider>().ToList();
        StartCoroutine(CheckWheel());
    }

    private IEnumerator CheckWheel()
    {
        WheelHit wheelHit;
        yield return new WaitForSeconds(10f);
        while (true)
        {
            yield return new WaitForSeconds(1f);
            wheelCollisionCount = wheelList.Count(m =>
            {
                // wheelHit is read only when GetGroundHit returns true, so airborne wheels and
                // wheels on untagged ground both count as off road.
                return m.GetGroundHit(out wheelHit) && wheelHit.collider.CompareTag("Road");
            });
            if (wheelCollisionCount <= 0)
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
