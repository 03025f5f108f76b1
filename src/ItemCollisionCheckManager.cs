/*
 * Once a second, after a one-second wait, counts the child Item components whose CheckIsOnCar is
 * true. If fewer than half are on the car, it arms a timer that FixedUpdate advances. The timer is
 * cleared when enough are back, and ItemManager.Instance.GameOver(false) is called once it passes
 * five seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ItemCollisionCheckManager : MonoBehaviour
{
    private int IsOnCarCount;
    private List<Item> itemList;
    private bool triggerState;
    private float triggerTime;

    // Use this for initialization
    public void Start()
    {
        itemList = GetComponentsInChildren<Item>().ToList();
        StartCoroutine(CheckItem());
    }

    private IEnumerator CheckItem()
    {
        yield return new WaitForSeconds(1f);
        while (true)
        {
            yield return new WaitForSeconds(1f);
            IsOnCarCount = itemList.Count(m => m.CheckIsOnCar);
            // Integer division: with 5 items, 5/2 is 2, so only 0 or 1 items on the car arm the
            // timer.
            if (IsOnCarCount < itemList.Count/2)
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
        if (triggerTime > 5)
        {
            ItemManager.Instance.GameOver(false);
        }
    }
}
