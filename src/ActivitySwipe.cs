/*
 * Lays out swipe pages side by side around a start page and caches their unshifted positions.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ActivitySwipe : SwipeBase
{
    protected override void InitDisplacement(int index)
    {
        if (slipObjs.Length > 1)
        {
            gameObject.AddComponent<SlipEvent>();
        }

        targetPos = new Vector3[slipObjs.Length];
        posCaches = new Vector3[slipObjs.Length];

		for(int i = 0; i < slipObjs.Length; i ++)
        {
            if (slipObjs[i] != null)
            {
                // Pages are offset from the start page: with slipSize 600 and index 1, page 0 sits
                // at -600, page 1 at 0 and page 2 at 600, while posCaches keeps i*slipSize.
                slipObjs[i].GetComponent<RectTransform>().anchoredPosition3D = new Vector3((i - index) * slipSize, 0, 0);
            }
        }

        for (int i = 0; i < slipObjs.Length; i++)
        {
            posCaches[i] = new Vector3(i * slipSize, 0, 0);
        }
		curPage = index;
    }
}
