/*
 * Shows a rising coin amount: Insert places it, writes the value to both text meshes and activates
 * it. Update then lifts it 2 units per second and after 1.2 seconds credits Data.fishCoin,
 * refreshes the coin UI and hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class LuckItemValue : MonoBehaviour
{
    public FishObject FishObject;
    public TextMesh ValueText, ValueText_Back;
    int coinValue;

    float deltaTime;
    float leftTime_remove = 1.2f;

    Vector3 zeroVector = Vector3.zero;
    Vector3 coinVector = new Vector3(0, 2, 0);

    public void Insert(Vector3 position, int value)
    {
        coinValue = value;

        leftTime_remove = 1.2f;

        transform.position = position;

        string insertCoin = value.ToString();
        ValueText_Back.text = insertCoin;
        ValueText.text = insertCoin;

        gameObject.SetActive(true);
    }

    void Update()
    {
        deltaTime = Time.smoothDeltaTime;


        leftTime_remove -= deltaTime;        
        transform.position += coinVector * deltaTime;


        // The coin amount is credited only here, when the timer runs out, not in Insert.
        if (leftTime_remove < 0)
        {
            Data.fishCoin += coinValue;            
            FishObject.FishCoinUI_Set();

            // Restored here as well as in Insert, so the next activation always gets the full 1.2
            // seconds.
            leftTime_remove = 1.2f;
            gameObject.SetActive(false);
        }
    }

}
