/*
 * Credits coins sent by the Android host as a string, adding them to the gold total kept in
 * PlayerPrefs.
 */
using UnityEngine;

public class UnityReceiveAndroidMsg : MonoBehaviour
{
    public static UnityReceiveAndroidMsg self;

    void Awake()
    {
        self = this;
    }

    //增加金币
    public void addCoin(string coins)
    {
        // A non-numeric or overflowing string makes int.Parse throw before SetInt, so gold stays
        // unchanged.
        try
        {
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + int.Parse(coins));
        }
        catch (System.Exception)
        {
        }
    }

}
