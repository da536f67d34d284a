using UnityEngine;
/// <summary>
/// Shows or hides courtyard sunflowers from the saved collected state.
/// </summary>
public class XiangRiKui : MonoBehaviour
{
    public GameObject[] xiangrikui;
    // Use this for initialization
    void Start()
    {
        EnableSunFlowers();
    }

    /// <summary>
    /// 处理采了向日葵的痕迹
    /// </summary>
    private void EnableSunFlowers()
    {
        bool[] sunflowers = KGameManager.Instance.isFlowers;
        // The last 5 flags are skipped; xiangrikui must have at least Length minus 5 entries.
        for (int i = 0; i < sunflowers.Length - 5; i++)
        {
            if (sunflowers[i])
            {
                xiangrikui[i].SetActive(true);
            }
            else
            {
                xiangrikui[i].SetActive(false);
            }
        }
    }


    // Update is called once per frame
    void Update()
    {

    }
}
