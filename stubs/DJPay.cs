// Stand-in for DJPay, the publisher's payment service (billing). It answers unpaid: only a test's
// own call adds to paidGoods; no start, setting or example does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CalveRoRestorData
{
    public string goods_id;
}

public class DJPay
{
    public static DJPay Instance { get; } = new DJPay();
    public string ChannelID = "1";
    /// <summary>The goods paid on this account.</summary>
    public readonly HashSet<string> paidGoods = new HashSet<string>();

    /// <summary>After one frame, one entry per goods paid on this account.</summary>
    public IEnumerator _Restore(Action<CalveRoRestorData[]> onSuccess, Action<string> onFail)
    {
        yield return null;
        onSuccess(paidGoods.Select(g => new CalveRoRestorData { goods_id = g }).ToArray());
    }

    public IEnumerator _Pay(string goodsid, string price, string goodName, string goodDec, int type, Action onSuccess, Action<string> onFail)
    {
        Debug.Log("DJPay order " + goodsid + " " + goodName + " " + price + " type " + type);
        yield return null;
        if (paidGoods.Contains(goodsid))
        {
            onSuccess();
        }
        else
        {
            onFail("订单未支付");
        }
    }
}
