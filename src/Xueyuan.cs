/*
 * A serializable record tying a sprite and a name to a faction and an int wintime.
 */
using UnityEngine;

[System.Serializable]
public struct Xueyuan
{
    public Sprite sprite;
    public string name;
    public FACTION currentFaction;
    public int wintime;
}
