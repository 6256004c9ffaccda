/*
 * Holds two inspector-set integers, id and characteristic, with no logic.
 */
using UnityEngine;

public class aimoveId : MonoBehaviour
{
    public int id;
    public int characteristic;
}
