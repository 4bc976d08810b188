/*
 * Holds the four results text fields for a UIObject; it adds no behaviour.
 */
using UnityEngine;

public class ResultsMessage : UIObject
{
    public GUIText winnerName;
    public GUIText timeBonus;
    public GUIText numberOfHits;
    public GUIText comboBonus;


    public ResultsMessage() : base()
    {
    }
}
