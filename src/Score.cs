/*
 * Shows puntos, clamps it at 0, and trades each positive multiple of 5 for an extra life,
 * resetting to 0.
 */
using UnityEngine;

public class Score : MonoBehaviour {
public int puntos;
public GUIText Scoremarcador;
public Health Health;

// Update is called once per frame
public void Update () {
    Scoremarcador.text = puntos + "";
    if(puntos < 0)
    puntos = 0;


    if(puntos != 0 && puntos % 5 == 0)
    {
        // Health clamps back to 3 in its own Update, so at full health the bonus is lost.
        Health.health = Health.health + 1;
        puntos = 0;
    }
}
}
