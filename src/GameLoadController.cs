/*
 * Loading screen that waits a random one to three seconds and then swaps itself for the courtyard,
 * but only if it is still active when the wait ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class GameLoadController : MonoBehaviour
{
    private float m_timer;
    public GameObject countryard;

    // Use this for initialization
    void Awake()
    {

        StartCoroutine("Loading");
    }


    /// <summary>
    /// 加载时间
    /// </summary>
    /// <returns></returns>
    IEnumerator Loading()
    {
        // The integer overload excludes 4, so time is 1, 2 or 3.
        int time = UnityEngine.Random.RandomRange(1, 4);
        yield return new WaitForSeconds(time);
        ShowCountryard();
    }

    /// <summary>
    /// 跳转到庭院
    /// </summary>
    private void ShowCountryard()
    {
        if (this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(false);
            countryard.gameObject.SetActive(true);
        }
        else
        {
            return;
        }

    }
}
