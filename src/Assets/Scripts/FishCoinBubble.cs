using UnityEngine;

public class FishCoinBubble : MonoBehaviour
{
    public TextMesh ValueText, ValueBackText;
    float updataLeftTime, leftTime_CoinAppear = 1.0f;
    Vector3 coinVector = new Vector3(0.0f, 1.2f, 0.0f);
    
    private void Update()
    {
        updataLeftTime = Time.smoothDeltaTime;

        leftTime_CoinAppear -= updataLeftTime;

        transform.position += coinVector * updataLeftTime;

        if (leftTime_CoinAppear < 0.0f)
        {
            leftTime_CoinAppear = 1.0f;
            gameObject.SetActive(false);
        }
    }
}
