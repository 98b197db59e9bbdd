/*
 * Keeps three UI sliders for nutrition, energy and social levels and changes them in response to
 * named events that Start registers with EventManager. Most handlers move a bar by the fixed
 * increment. Throwing and nightfall instead use a cost that grows as nutrition falls. At nightfall
 * the class spawns nightmare copies in a number based on remaining energy. upCounter keeps the
 * defeated and remaining labels in step and raises youWin when the remaining count reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class EnergyBars : MonoBehaviour
{

    [SerializeField]
    private Slider nutritionBar, energyBar, socialBar;
    [SerializeField]
    private int increment = 10;

    public float xmin, xmax, zmin, zmax;
    private UnityAction upNutrition, upEnergy, downEnergy, Throw;
    public GameObject nightmare;
    [SerializeField]
    private Text nightmareCount;
    [SerializeField]
    private Text totalNightmares;

    // Use this for initialization
    void Start()
    {
        upNutrition = increaseNutrition;
        upEnergy = increaseEnergy;
        downEnergy = decreaseEnergy;

        EventManager.StartListening("upNutrition", upNutrition);
        EventManager.StartListening("downNutrition", decreaseNutrition);
        EventManager.StartListening("upEnergy", upEnergy);
        EventManager.StartListening("downEnergy", decreaseEnergy);
        EventManager.StartListening("upSocial", increaseSocial);
        EventManager.StartListening("downSocial", decreaseSocial);
        EventManager.StartListening("hitEnergy", hitEnergy);
        EventManager.StartListening("makeNight", toNight);
        EventManager.StartListening("upCounter", upCounter);
        Throw = tryThrow;
        EventManager.StartListening("tryThrow", tryThrow);

        //Start count
        // The win countdown starts at 100 total creatures. upCounter reads this label back as an
        // integer, so it must always stay numeric.
        totalNightmares.text = "100";
    }

    // Update is called once per frame
    void Update()
    { }

    private void hitEnergy()
    {
        energyBar.value -= increment;
    }

    private void increaseSocial()
    {
        socialBar.value += increment;
        EventManager.TriggerEvent("levelSound");
    }

    private void increaseNutrition()
    {
        nutritionBar.value += increment;
        EventManager.TriggerEvent("levelSound");
    }

    private void increaseEnergy()
    {
        energyBar.value += increment;
        EventManager.TriggerEvent("levelSound");
    }

    private void tryThrow()
    {
        // Hunger runs from 0 at nutrition 100 to 1 at nutrition 0, so the cost runs from 1 to 10.
        // For nutrition 45, hunger is 0.55, 0.55 * 9 = 4.95 truncates to 4, and the cost is 5.
        float hunger = 1f - nutritionBar.value / 100f;
        int cost = (int)(hunger * 9f) + 1;
        // The comparison is strictly greater, so with cost 5 and energy exactly 5 no orb is
        // thrown. On success decreaseEnergy takes off the same cost.
        if (energyBar.value > cost)
        {
            EventManager.TriggerEvent("orbSound");
            EventManager.TriggerEvent("throwOrb");
            decreaseEnergy();
        }
    }

    private void decreaseEnergy()
    {
        float hunger = 1f - nutritionBar.value / 100f;
        energyBar.value -= (int)(9f * hunger) + 1;
    }

    private void decreaseNutrition()
    {
        nutritionBar.value -= increment;
    }

    private void decreaseSocial()
    {
        socialBar.value -= increment;
    }

    private void toNight()
    {
        float hunger = 1f - nutritionBar.value / 100f;
        int cost = (int)(hunger * 9f) + 1;

        // The count is one spawn per affordable throw plus one, truncated. Energy 47 at cost 5
        // gives 9.4, so 10 nightmares; empty energy still spawns one.
        int nightmares = (int)(energyBar.value / cost) + 1;
        for (int i = 0; i < nightmares; i++)
        {
            Vector3 nightmarePosition = new Vector3(Random.Range(xmin, xmax), 1, Random.Range(zmin, zmax));
            Instantiate(nightmare, nightmarePosition, Quaternion.identity);
        }

        EventManager.TriggerEvent("setNightMusic");
        EventManager.TriggerEvent("transformSound");
        EventManager.TriggerEvent("makeHealthy");

    }

    private void upCounter()
    {
        int defeated = int.Parse(nightmareCount.text);
        defeated += 1;
        nightmareCount.text = defeated.ToString();

        int total = int.Parse(totalNightmares.text);
        total -= 1;
        // youWin fires when this call brings the count to exactly zero; a count already at or
        // below zero goes further negative without firing.
        if (total == 0)
        {
            EventManager.TriggerEvent("youWin");
        }
        totalNightmares.text = total.ToString();
    }
}
