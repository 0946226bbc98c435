/*
 * Drops an egg at 0.5 units per second for two seconds, one unit in total. It then asks FishObject
 * to insert a fish at the egg's position and hides the egg.
 */
using UnityEngine;

public class Fish_Egg : MonoBehaviour {
    public FishObject FishObject;
    float deltaTime, leftTime_eggTofish = 2.0f;
    Vector3 eggVector = new Vector3( 0.0f, -0.5f, 0.0f);

    public void EggSetActive_False()
    {
        // Resetting the timer here means a reactivated egg waits the full two seconds again.
        leftTime_eggTofish = 2.0f;
        gameObject.SetActive(false);
    }

    private void Update()
    {
        deltaTime = Time.smoothDeltaTime;
        leftTime_eggTofish -= deltaTime;

        transform.position += eggVector * deltaTime;
        //알이 떨어지는 모션.

        if ( leftTime_eggTofish < 0.0f)
        {
            FishObject.LevelFishInsertFromEgg(transform.position);
            EggSetActive_False();
        }
    }
}
