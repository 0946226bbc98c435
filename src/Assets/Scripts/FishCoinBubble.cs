/*
 * Floats a coin-value label upward at 1.2 units per second and hides it after one second.
 */
using UnityEngine;

public class FishCoinBubble : MonoBehaviour
{
    public TextMesh ValueText, ValueBackText;
    float deltaTime, leftTime_CoinAppear = 1.0f;
    Vector3 coinVector = new Vector3(0.0f, 1.2f, 0.0f);
    
    private void Update()
    {
        deltaTime = Time.smoothDeltaTime;

        leftTime_CoinAppear -= deltaTime;

        transform.position += coinVector * deltaTime;

        if (leftTime_CoinAppear < 0.0f)
        {
            // The timer is reset before hiding, so reactivating the same object shows it for a
            // full second again.
            leftTime_CoinAppear = 1.0f;
            gameObject.SetActive(false);
        }
    }
}
