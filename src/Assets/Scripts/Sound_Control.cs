/*
 * Keeps eleven audio sources, one per game sound, each with a public method that only starts it. A
 * button's On Click or another script can play a sound by naming the method.
 */
using UnityEngine;

public class Sound_Control : MonoBehaviour
{
    public AudioSource BubbleSound;
    public AudioSource FishCreate_False;
    public AudioSource FishCreate_True;
    public AudioSource WaterTicSound;
    public AudioSource WaterTicBicSound;
    public AudioSource NewFishSound;
    public AudioSource EggToButterfly;
    public AudioSource LuckItemAppear;
    public AudioSource OneAutoCommand;
    public AudioSource ButtonPushSound;
    public AudioSource FishCatchSound;

    public void BubbleSound_Play()
    {
        // A source field left unset throws NullReferenceException here and in every play method
        // below.
        BubbleSound.Play();
    }

    public void FishCreate_False_Play()
    {
        FishCreate_False.Play();
    }

    public void FishCreate_True_Play()
    {
        FishCreate_True.Play();
    }

    public void WaterTicSound_Play()
    {
        WaterTicSound.Play();
    }

    public void WaterTicBicSound_Play()
    {
        WaterTicBicSound.Play();
    }

    public void NewFishSound_Play()
    {
        NewFishSound.Play();
    }

    public void EggToButterfly_Play()
    {
        EggToButterfly.Play();
    }

    public void LuckItemAppear_Play()
    {
        LuckItemAppear.Play();
    }

    public void OneAutoCommand_Play()
    {
        OneAutoCommand.Play();
    }

    public void ButtonPushSound_Play()
    {
        ButtonPushSound.Play();
    }

    public void FishCatchSound_Play()
    {
        FishCatchSound.Play();
    }
}
