/*
 * Draws the player's health bar at the top-left: a strip whose width scales with currentHealth,
 * with a background frame drawn over it. Nothing is drawn while GameControllerScript reports pause
 * or game over, EnemyBulletCollision reports the player destroyed, or GunScript.isDroneActive is
 * set.
 */
using System;
using UnityEngine;

[Serializable]
public class HealthBarScript : MonoBehaviour
{

    public Texture2D clockBG;
    public Texture2D clockFG;
    public float clockFGMaxWidth;
    public float currentHealth;

    float startTime;

    int btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight;

    void Start()
    {

        startTime = 10.0F;
        clockFGMaxWidth = clockFG.width;
        currentHealth = 100;

        // At 1200 px wide the frame is 400x50 at 25,25, and full health gives a strip of about 325
        // px (400 / 1.23).
        btnHealthWidth = Screen.width / 3;
        btnHealthHeight = btnHealthWidth / 8;
        btnHealthX = btnHealthHeight / 2;
        btnHealthY = btnHealthX;
    }


    void OnGUI()
    {

        if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
            return;
        float healthFGWidth;
        if (!GameControllerScript.isHealthFall)
            healthFGWidth = (currentHealth / 100) * btnHealthWidth / 1.23f;

        else
        {
            currentHealth = GameControllerScript.maxHealth;
            healthFGWidth = (currentHealth / 100) * btnHealthWidth / 1.23f;
        }

        if (!GunScript.isDroneActive)
        {
            GUI.DrawTexture(new Rect(btnHealthX + btnHealthX * 2, btnHealthY + (btnHealthY * 1.6f), healthFGWidth, btnHealthHeight - (btnHealthHeight * 1.6f)), clockFG);
            GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
        }
    }
}
